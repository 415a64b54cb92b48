/*
 * Reads and writes the scanner's image capture settings (whether panoramic imaging is on, white
 * balance, HDR dynamic range and panorama overlap) through camera and scanner interfaces taken
 * from the connected sensor, and maps them to the app's models. Each live-device method first
 * calls IsSensorInterfacesReady, which fetches any missing interfaces once the sensor is
 * connected; when it is not ready, callers get an empty list, null or false. Writes copy the
 * camera's current parameter list, remove any entry of the kind being changed, append a freshly
 * created parameter and assign the whole list back. SDK exceptions are logged and swallowed.
 * GetAdditionalScanTimeForHDRSettings combines the current HDR status with the overlap level to
 * estimate a scan-time change.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using privaro.Constants;
using privaro.Core;
using privaro.Interfaces;
using privaro.Models;
using privaro.Resource;
using privaro.Utility;
using Brimeto.Brasatec.Interfaces.Scanner.Points;
using Brimeto.Brasatec.Interfaces.Scanner;
using Brimeto.Brasatec.Interfaces.Vision;
using Brimeto.Brasatec.Interfaces.Vision.CaptureParameter;
using Brimeto.Brasatec.Interfaces.Vision.Image;

namespace privaro.Repository
{
    public class ScanImageSettingsRepo : IScanImageSettingsRepo
    {
        /// <summary>
        /// Shared Instance (Singleton Pattern) of [ScanImageSettingsRepo].
        /// </summary>
        private static volatile ScanImageSettingsRepo _sharedInstance = null;
        /// <summary>
        /// Lock object for the double-checked creation in SharedInstance, paired with the volatile
        /// field above.
        /// </summary>
        private static object _sharedInstanceLock = new object();
        /// <summary>
        /// Represents the Scanner SDK Camera Interface
        /// </summary>
        private Brimeto.Brasatec.Interfaces.Vision.Camera.ICamera _camera;
        /// <summary>
        /// Represents the Scanner SDK Scanner Interface
        /// </summary>
        private Brimeto.Brasatec.Interfaces.Scanner.IBrasatecScanner _brasatecScanner;

        /// <summary>
        /// Has no access modifier, so it is private and only SharedInstance creates the object. If
        /// the scanner is not connected yet, both interfaces stay null until
        /// IsSensorInterfacesReady fetches them later.
        /// </summary>
        ScanImageSettingsRepo()
        {
            if (SensorController.Instance.IsConnectedToScanner)
            {
                InitializeCameraAndScanner();
            }
        }

        /// <summary>
		/// Shared Instance (Singleton Pattern) of [ScanImageSettingsRepo].
		/// </summary>
		internal static ScanImageSettingsRepo SharedInstance {
            get {
             
                // The outer check skips the lock once the instance exists. The inner check stops
                // two threads that both passed the outer check from each constructing one.
                if (_sharedInstance == null)
                {
                    lock (_sharedInstanceLock)
                    {
                        if (_sharedInstance == null)
                        {
                            _sharedInstance = new ScanImageSettingsRepo();                            
                        }
                    }
                }
                return _sharedInstance;
            }
        }

        /// <summary>
        /// Gets the supported white balance list.
        /// </summary>
        /// <returns>The supported white balance list.</returns>
        public List<ImageWhiteBalanceInfo> GetSupportedWhiteBalanceList()
        {
            List<ImageWhiteBalanceInfo> supportedWhiteBalanceList = new List<ImageWhiteBalanceInfo>();
            // A fresh white balance parameter is created only to ask which types the camera
            // supports. If the sensor is not ready, or the created parameter is not of that
            // interface, the list stays empty.
            if (IsSensorInterfacesReady() && _camera.CreateCaptureParameter(CaptureParameterType.WhiteBalance) is ICaptureParameterWhiteBalance whiteBalances)
            {
                foreach (WhiteBalanceType whiteBalanceType in whiteBalances.ListSupportedWhiteBalanceTypes())
                {
                    (string, string) whiteBalanceTypeDetails = GetWhiteBalanceTypeDetails(whiteBalanceType);
                    // Item1 is the icon file name and Item2 the localized name. A type not handled
                    // in GetWhiteBalanceTypeDetails gets two empty strings.
                    supportedWhiteBalanceList.Add(new ImageWhiteBalanceInfo(whiteBalanceType, whiteBalanceTypeDetails.Item1, whiteBalanceTypeDetails.Item2));
                }
            }
            return supportedWhiteBalanceList;
        }

        /// <summary>
        /// Gets the available image overlap.
        /// </summary>
        /// <returns>The available image overlap.</returns>
        public List<ImageOverlapInfo> GetAvailableImageOverlapLevels()
        {
            // A fixed list that does not depend on the scanner: only OverlapType0 and OverlapType2
            // are offered.
            return new List<ImageOverlapInfo>()
                {
                    new ImageOverlapInfo(Constant.ImageOverlapType.OverlapType0),
                    new ImageOverlapInfo(Constant.ImageOverlapType.OverlapType2),
                };
        }

        /// <summary>
        /// Gets the scanner current image settings.
        /// </summary>
        /// <returns>The scanner current image settings.</returns>
        public ScanImageSettingsInfo GetScannerCurrentImageSettings()
        {
            // Stays null when the sensor is not ready or CreateScanParameter throws. If a later
            // step throws, the partly filled object created below is still returned.
            ScanImageSettingsInfo scanImageSettingsInfo = null;
            if (IsSensorInterfacesReady())
            {
                try
                {
                    var scannerParameter = _brasatecScanner.CreateScanParameter();

                    // Imaging counts as enabled only when the scanner's point format is
                    // PointCloud360Format.
                    scanImageSettingsInfo = new ScanImageSettingsInfo
                    {
                        IsScanImageEnabled = scannerParameter.PointFormatType == PointFormatType.PointCloud360Format,
                    };

                    // Looks up the white balance currently applied on the camera; if there is
                    // none, WhiteBalance is left unset.
                    if (_camera.Parameter?.FirstOrDefault(param => param is ICaptureParameterWhiteBalance) is ICaptureParameterWhiteBalance whiteBalanceParameter)
                    {
                        (string, string) whiteBalanceTypeDetails = GetWhiteBalanceTypeDetails(whiteBalanceParameter.WhiteBalanceType);
                        scanImageSettingsInfo.WhiteBalance = new ImageWhiteBalanceInfo(whiteBalanceParameter.WhiteBalanceType, whiteBalanceTypeDetails.Item1, whiteBalanceTypeDetails.Item2);
                    }

                    if (_camera.Parameter?.FirstOrDefault(param => param is ICaptureParameterDynamicRange) is ICaptureParameterDynamicRange dynamicRangeParameter)
                    {
                        // HDR is reported only while imaging is enabled; otherwise it is false
                        // even if the camera holds the enhanced range.
                        if (scanImageSettingsInfo.IsScanImageEnabled)
                        {
                            scanImageSettingsInfo.IsHDREnabled = dynamicRangeParameter.DynamicRange == DynamicRange.DynamicRangeEnhanced;
                        }
                        else
                        {
                            scanImageSettingsInfo.IsHDREnabled = false;
                        }
                    }
                }
                catch (Exception ex)
                {
                    LogUtils.Log("GetCurrentImageSettings Exception:" + ex);
                }
            }

            return scanImageSettingsInfo;
        }

        /// <summary>
        /// Saves the image settings.
        /// </summary>
        /// <returns><c>true</c>, if image settings was saved, <c>false</c> otherwise.</returns>
        /// <param name="scanImageSettings">Scan image settings.</param>
        public bool SaveImageSettings(ScanImageSettingsInfo scanImageSettings)
        {
            var result = false;
            if (IsSensorInterfacesReady())
            {
                try {
                    var scannerParameter = _brasatecScanner.CreateScanParameter();
                    // Works on a copy, or an empty list if the camera has none, so nothing reaches
                    // the camera until the list is assigned back.
                    var settingsList = new List<ICaptureParameter>(_camera.Parameter ?? Enumerable.Empty<ICaptureParameter>());

                    // Enabling sets the 360 point format, white balance and HDR. Disabling sets
                    // NoPoints and resets the dynamic range to Normal, leaving white balance as it
                    // is.
                    if (scanImageSettings.IsScanImageEnabled)
                    {
                        scannerParameter.PointFormatType = PointFormatType.PointCloud360Format;

                        if (_camera.CreateCaptureParameter(CaptureParameterType.WhiteBalance) is ICaptureParameterWhiteBalance cameraParameter)
                        {
                            // Requires WhiteBalance to be set when imaging is enabled. A null
                            // value throws, which is logged, and the method returns false.
                            cameraParameter.WhiteBalanceType = scanImageSettings.WhiteBalance.WhiteBalanceMode;
                            // Removing before adding keeps at most one white balance entry in the
                            // list.
                            settingsList.RemoveAll(parameter => parameter is ICaptureParameterWhiteBalance);
                            settingsList.Add(cameraParameter);
                        }

                        if (_camera.CreateCaptureParameter(CaptureParameterType.DynamicRange) is ICaptureParameterDynamicRange dynamicRangeParameter)
                        {
                            dynamicRangeParameter.DynamicRange = scanImageSettings.IsHDREnabled ? DynamicRange.DynamicRangeEnhanced : DynamicRange.DynamicRangeNormal;
                            settingsList.RemoveAll(parameter => parameter is ICaptureParameterDynamicRange);
                            settingsList.Add(dynamicRangeParameter);
                        }

                        // Assigning the full list is what applies the camera settings. The
                        // scanner's point format is persisted separately by SaveParameter below.
                        _camera.Parameter = settingsList;
                    }
                    else
                    {
                        scannerParameter.PointFormatType = PointFormatType.NoPoints;

                        if (_camera.CreateCaptureParameter(CaptureParameterType.DynamicRange) is ICaptureParameterDynamicRange dynamicRangeParameter)
                        {
                            dynamicRangeParameter.DynamicRange = DynamicRange.DynamicRangeNormal;
                            settingsList.RemoveAll(parameter => parameter is ICaptureParameterDynamicRange);
                            settingsList.Add(dynamicRangeParameter);
                        }

                        _camera.Parameter = settingsList;
                    }

                    // The camera parameters are already assigned at this point, so a failure here
                    // leaves them applied while the method returns false.
                    scannerParameter.SaveParameter();

                    result = true;
                }catch(Exception ex)
                {
                    LogUtils.Log("SaveImageSettings Exception:" + ex);
                }

            }
            return result;
        }


        /// <summary>
        /// Saves the image overlap settings.
        /// </summary>
        /// <returns><c>true</c>, if image overlap settings was saved, <c>false</c> otherwise.</returns>
        /// <param name="imageOverlapSettings">Image overlap settings.</param>
        public bool SaveImageOverlapSettings(ImageOverlapInfo imageOverlapSettings)
        {
            var result = false;
            if (IsSensorInterfacesReady())
            {
                try {
                    // Returns false when the camera does not offer a panorama overlap parameter.
                    if (_camera.CreateCaptureParameter(CaptureParameterType.PanoramaOverlap) is ICaptureParameterPanoramaOverlap cameraParameter)
                    {
                        var settingsList = new List<ICaptureParameter>(_camera.Parameter ?? Enumerable.Empty<ICaptureParameter>());
                        // The overlap enum is stored on the camera as its integer value;
                        // GetImageOverlapSettings casts it back.
                        cameraParameter.Overlap = (int)imageOverlapSettings.OverlapValue;
                        settingsList.RemoveAll(parameter => parameter is ICaptureParameterPanoramaOverlap);
                        settingsList.Add(cameraParameter);
                        _camera.Parameter = settingsList;
                        result = true;
                    }
                }catch(Exception ex)
                {
                    LogUtils.Log("SaveImageSettings Exception:" + ex);
                }
            }
            return result;
        }

        /// <summary>
        /// Gets the image overlap settings.
        /// </summary>
        /// <returns>The image overlap settings.</returns>
        public ImageOverlapInfo GetImageOverlapSettings()
        {
            ImageOverlapInfo imageOverlapInfo = null;
            try
            {
                // Unlike the other readers, the readiness check sits inside the try. The result is
                // null when no overlap parameter is applied.
                if (IsSensorInterfacesReady() && _camera.Parameter?.FirstOrDefault(param => param is ICaptureParameterPanoramaOverlap) is ICaptureParameterPanoramaOverlap panoramaOverlapParameter)
                {
                    // A C# enum cast does not validate, so a camera value outside the defined
                    // members still yields an ImageOverlapInfo carrying that raw value.
                    imageOverlapInfo = new ImageOverlapInfo((Constant.ImageOverlapType)panoramaOverlapParameter.Overlap);
                    LogUtils.Log("GetImageOverlapSettings received" + imageOverlapInfo);
                }
            }catch(Exception ex)
            {
                LogUtils.Log("GetImageOverlapSettings Exception:"+ ex);
            }
            return imageOverlapInfo;
        }

        (string, string) GetWhiteBalanceTypeDetails(WhiteBalanceType whiteBalanceType)
        {
            // These empty strings are the result for any type without a case below.
            var whiteBalanceIconName = string.Empty;
            var whiteBalanceName = string.Empty;
            switch (whiteBalanceType)
            {
                case WhiteBalanceType.Auto:
                    whiteBalanceIconName = "ic_wb_auto.png";
                    whiteBalanceName = AppResources.WhiteBalanceAuto;
                    break;
                case WhiteBalanceType.Sunny:
                    whiteBalanceIconName = "ic_wb_sunny.png";
                    whiteBalanceName = AppResources.WhiteBalanceSunny;
                    break;
                case WhiteBalanceType.Cloudy:
                    whiteBalanceIconName = "ic_wb_cloudy.png";
                    whiteBalanceName = AppResources.WhiteBalanceCloudy;
                    break;
                case WhiteBalanceType.Incandescent:
                    whiteBalanceIconName = "ic_wb_incand.png";
                    whiteBalanceName = AppResources.WhiteBalanceIncandescent;
                    break;
                case WhiteBalanceType.Fluorescent:
                    whiteBalanceIconName = "ic_wb_flour.png";
                    whiteBalanceName = AppResources.WhiteBalanceFluorescent;
                    break;
            }
            return (whiteBalanceIconName, whiteBalanceName);
        }

        /// <summary>
        /// Reads the white balance stored with a panorama file rather than the live camera, so it
        /// works without a connected scanner. Returns the localized name, or an empty string if the
        /// file or parameter is missing.
        /// </summary>
        public string GetWhiteBalanceModeName(IPanoramaFileInfo panoramaFileInfo)
        {
            string imageWhiteBalance = string.Empty;
            if (panoramaFileInfo?.PanoramaParameter?.FirstOrDefault(param => param is ICaptureParameterWhiteBalance) is ICaptureParameterWhiteBalance whiteBalanceParameter)
            {
                imageWhiteBalance = GetWhiteBalanceTypeDetails(whiteBalanceParameter.WhiteBalanceType).Item2;
            }
            return imageWhiteBalance;
        }

        /// <summary>
        /// Reads the HDR state saved in a panorama file; it is false when the file or its dynamic
        /// range parameter is missing.
        /// </summary>
        public bool IsHDREnabledInScanFile(IPanoramaFileInfo panoramaFileInfo)
        {
            var result = false;
            if (panoramaFileInfo?.PanoramaParameter?.FirstOrDefault(param => param is ICaptureParameterDynamicRange) is ICaptureParameterDynamicRange dynamicRangeParameter)
            {
                result = dynamicRangeParameter.DynamicRange == DynamicRange.DynamicRangeEnhanced;
            }
            return result;
        }

        /// <summary>
        /// Gives the live HDR state: true only when the point format is PointCloud360Format and the
        /// camera's dynamic range is Enhanced.
        /// </summary>
        public bool GetScannerImageHDRStatus()
        {
            bool result = false;
            if (IsSensorInterfacesReady())
            {
                try
                {
                    var scannerParameter = _brasatecScanner.CreateScanParameter();
                    if (scannerParameter != null && scannerParameter.PointFormatType == PointFormatType.PointCloud360Format)
                    {
                        if (_camera.Parameter?.FirstOrDefault(param => param is ICaptureParameterDynamicRange) is ICaptureParameterDynamicRange dynamicRangeParameter)
                        {
                            result = dynamicRangeParameter.DynamicRange == DynamicRange.DynamicRangeEnhanced;
                        }
                    }
                    else
                    {
                        result = false;
                    }
                }
                catch (Exception ex)
                {
                    LogUtils.Log("GetScannerImageHDRStatus Exception:" + ex);
                }
            }
            return result;
        }

        /// <summary>
        /// Returns a signed scan-time change when the requested HDR state differs from the
        /// scanner's. Example: with imaging requested, HDR requested true, current status false and
        /// overlap OverlapType0, the result is +2 minutes; any other overlap gives +4, and turning
        /// HDR off gives -2 or -4. It is null when imaging is not true, HDR is null, nothing
        /// changes or the overlap is unavailable.
        /// </summary>
        public TimeSpan? GetAdditionalScanTimeForHDRSettings(bool? isImageEnabled, bool? isHDREnabled)
        {
            TimeSpan? timeSpan = null;
            if (isImageEnabled == true && isHDREnabled != null)
            {
                var currentHdrStatus = GetScannerImageHDRStatus();
                if (currentHdrStatus != isHDREnabled)
                {
                    var imageOverlapInfo = GetImageOverlapSettings();
                    if (imageOverlapInfo != null)
                    {
                        var difference = (imageOverlapInfo.OverlapValue == Constant.ImageOverlapType.OverlapType0) ?
                            (isHDREnabled == true ? 2 : -2) : (isHDREnabled == true ? 4 : -4);

                        // The TimeSpan(hours, minutes, seconds) constructor is used, so the
                        // difference is in minutes.
                        timeSpan = new TimeSpan(0, difference, 0);
                    }
                }
            }
            return timeSpan;
        }

        /// <summary>
        /// Fetches only the interfaces still missing. The camera stays null when the sensor exposes
        /// no vision interface.
        /// </summary>
        void InitializeCameraAndScanner()
        {
            if (_camera == null)
            {
                _camera = SensorController.Instance.Sensor.GetInterface<Brimeto.Brasatec.Interfaces.Vision.IBrasatecVision>()?.GetCamera(Brimeto.Brasatec.Interfaces.Vision.Camera.CameraInformation.ScannerCamera);
            }
            if (_brasatecScanner == null)
            {
                _brasatecScanner = SensorController.Instance.Sensor.GetInterface<Brimeto.Brasatec.Interfaces.Scanner.IBrasatecScanner>();
            }
        }

        bool IsSensorInterfacesReady()
        {
            if (SensorController.Instance.IsConnectedToScanner)
            {
                InitializeCameraAndScanner();
            }
            // Connection is checked again, so a disconnect after the interfaces were cached still
            // reports not ready.
            return SensorController.Instance.IsConnectedToScanner && _camera != null && _brasatecScanner != null;
        }
    }
}
