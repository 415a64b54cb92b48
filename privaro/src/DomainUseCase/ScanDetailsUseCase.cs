using System;
using System.IO;
using System.Threading.Tasks;

using Brimeto.Brasatec.Interfaces.Scanner;

using SkiaSharp;
using privaro.Constants;
using privaro.Models;
using privaro.Repository;
using privaro.Utility;

namespace privaro.DomainUseCase
{
    public class ScanDetailsUseCase
    {
        readonly IScanFilesRepo _scanFilesRepository = TPSDKScanFilesRepo.SharedInstance;
        readonly IScanImageSettingsRepo _scanImageSettingsRepo = ScanImageSettingsRepo.SharedInstance;

        /// <summary>
        /// spacingLabel is handed through to UpdateSpacingDetailsInSetting.
        /// </summary>
        public void UpdateScanDetail(ScanModel scanModel, string spacingLabel)
        {
            ScanSettingsUseCase scanSettingsUseCase = new ScanSettingsUseCase();
            double intervalInMeter = 0;
            if (scanModel?.FileInfo?.ScanParameter != null)
            {
                // The interval is read first, because the preset branch below writes it into the
                // selected setting. Without a spatial resolution the value stays 0.
                if (scanModel.FileInfo.ScanParameter.Resolution is IResolutionSpatial spatialResolution)
                {
                    intervalInMeter = spatialResolution.IntervalInMeter;
                }

                if (scanModel.FileInfo.ScanParameter.Resolution is IResolutionPreset presetResolution)
                {
                    scanModel.ScanMode = presetResolution.PresetType == PresetType.Detail ? Resource.AppResources.ScanModeHighSensitivity
                        : Resource.AppResources.ScanModeStandard;
                    // SubLevel is cast straight to the app's SubLevelType enum, so the two enums
                    // must keep matching numeric values.
                    var selectedSetting = scanSettingsUseCase.GetScanBaseSetting(presetResolution.PresetType, (Constant.SubLevelType)presetResolution.SubLevel);
                    // selectedSetting is dereferenced here without a check, while the later lines
                    // use ?. on it.
                    selectedSetting.UnitSpacingInMeter = intervalInMeter;
                    scanSettingsUseCase.UpdateSpacingDetailsInSetting(selectedSetting, spacingLabel);
                    scanModel.ScanTime = selectedSetting?.ScanTime;
                    scanModel.spacingDetail = selectedSetting?.SpacingDetail;
                }
                scanModel.IsScanLeveled = scanModel.FileInfo.InstrumentLeveled;
                scanModel.NumberOfPoints = scanModel.FileInfo.NumberOfPoints;
            }
            if (scanModel?.PanoramaFileInfo != null)
            {
                scanModel.WhiteBalanceMode = _scanImageSettingsRepo.GetWhiteBalanceModeName(scanModel.PanoramaFileInfo);
                scanModel.IsHDREnabled = _scanImageSettingsRepo.IsHDREnabledInScanFile(scanModel.PanoramaFileInfo);
                scanModel.NumberOfImages = scanModel.PanoramaFileInfo.NumberOfCaptures;
            }
            else if (scanModel != null)
            {
                scanModel.WhiteBalanceMode = string.Empty;
                scanModel.NumberOfImages = 0;
            }
        }

        /// <summary>
        /// Method to get the scan preview image path for the given <paramref name="scanFileInfo"/>
        /// The image path should point to a jpg file with 872 x 436 as width and Height.
        /// The scanner will give the preview image which might not be in the above mentioned dimensions.
        /// Hence apply resize image on any preview image from the scanner.
        /// Once the preview is created and saved in app, next time onwards restrict downloading the preview image
        /// by returning the image path directly.
        /// </summary>
        /// <returns>The scan preview image path.</returns>
        /// <param name="scanFileInfo">Scan file infomation.</param>
        public async Task<string> GetScanPreviewImagePath(IScanFileInfo scanFileInfo)
        {
            // The download, decode and resize are blocking file and device I/O, so they run off
            // the calling thread.
            var scanPreviewImagePath = await Task.Run(() =>
            {
                var scanPreviewImageName = ScanFileUtils.GetScanPreviewImageName(scanFileInfo);
                var scanPreviewImageFile = ScanFileUtils.GetCompleteThumbnailFilePath(scanPreviewImageName);

                // A cached preview is returned as-is, so every scan after the first is served
                // without contacting the scanner.
                if (!FileUtils.IsFileAvailable(scanPreviewImageFile))
                {
                    //If the preview image is not available, fetch the preview image from the scanner
                    Stream scanPreviewStream = _scanFilesRepository.FetchScanPreviewImage(scanFileInfo);
                    //Create file from the stream
                    var tempScanPreviewFile = ScanFileUtils.GetCompleteThumbnailFilePath("TempScanPreview.jpg");
                    // Every call shares a single fixed temp file name, so concurrent calls for
                    // different scans can overwrite each other's download.
                    if (FileUtils.IsFileAvailable(tempScanPreviewFile))
                    {
                        FileUtils.DeleteFile(tempScanPreviewFile); //Delete previous temp file before creating the new one
                    }

                    // Returns null when the temp file or the resized image cannot be written. When
                    // the temp file write itself fails, the unwritten cache path is still
                    // returned.
                    if (FileUtils.CreateFileFromStream(scanPreviewStream, tempScanPreviewFile))
                    {
                        //Resize the image from the preview
                        using (var resizedImageStream = ProcessPreviewImage(tempScanPreviewFile))
                        {
                            //Save the resized image and return the file path, reset to null if unable to save it
                            if (resizedImageStream == null || !FileUtils.CreateFileFromStream(resizedImageStream, scanPreviewImageFile))
                            {
                                scanPreviewImageFile = null;
                            }
                        }
                    }
                }
                return scanPreviewImageFile;
            });

            return scanPreviewImagePath;
        }

        /// <summary>
        /// Any decode or resize exception is logged and turns into a null result. The caller owns
        /// and must dispose the returned stream.
        /// </summary>
        public Stream ProcessPreviewImage(string fileName)
        {
            Stream resizedImageStream = null;
            try
            {
                if (fileName != null)
                {
                    var cachedPreviewImage = ImageUtils.GetPanoramaSizeImageFromFile(fileName);
                    if (cachedPreviewImage != null)
                    {
                        resizedImageStream = ImageUtils.GetResizedImageStream(cachedPreviewImage,
                                                                              Constant.PreviewImageStandardSize.Width,
                                                                              Constant.PreviewImageStandardSize.Height);
                    }
                }
            }
            catch (Exception e)
            {
                LogUtils.Log("ScanDetailsUseCase::ProcessPreviewImage Exception:" + e);
            }
            return resizedImageStream;
        }
    }
}
