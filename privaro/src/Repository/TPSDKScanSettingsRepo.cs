/*
 * Provides scan settings for the connected scanner and estimates scan times and point counts for
 * them. The settings come from a fixed table of six preset and sub-level pairs, rebuilt on every
 * call. For each setting, the code gets a scan parameter from the SDK, gives it a preset
 * resolution, and asks it for predicted point counts, point spacing or duration; it can also save
 * the chosen preset back to the scanner. When no scanner is connected, no parameter is created,
 * and the methods return null, false, zero or only the table values. A single instance is shared
 * through a lazily created, lock-guarded property.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Brasatec.Interfaces.Scanner;
using Brimeto.Brasatec.Interfaces.Scanner.Points;
using privaro.Core;
using privaro.Models;
using privaro.Resource;
using privaro.Utility;
using static privaro.Constants.Constant;

namespace privaro.Repository
{
    /// <summary>
    /// Access goes through SharedInstance; the private constructor prevents other instances.
    /// </summary>
    public class TPSDKScanSettingsRepo : IScanSettingsRepo
    {
        /// <summary>
        /// Marked volatile so that a thread reading it outside the lock in SharedInstance sees
        /// either null or a fully built instance.
        /// </summary>
        private static volatile TPSDKScanSettingsRepo _sharedInstance = null;
        /// <summary>
        /// Guards only the creation of the shared instance.
        /// </summary>
        private static object _sharedInstanceLock = new object();

        /// <summary>
        /// Contains List of Scan Distances, Metric, Imperial
        /// </summary>
        public readonly Dictionary<SettingUnitType, List<SpaceDistance>> UnitSpacingData = new Dictionary<SettingUnitType, List<SpaceDistance>>()
        {
            { SettingUnitType.Metric, new List<SpaceDistance>()
                                        {
                                            new SpaceDistance(ScanSpacingType.ScanSpacing10, 10),
                                            new SpaceDistance(ScanSpacingType.ScanSpacing35, 35),
                                            new SpaceDistance(ScanSpacingType.ScanSpacing50, 50),
                                            new SpaceDistance(ScanSpacingType.ScanSpacing80, 80),
                                        }
            },

            { SettingUnitType.Imperial, new List<SpaceDistance>()
                                        {
                                            new SpaceDistance(ScanSpacingType.ScanSpacing10, 30),
                                            new SpaceDistance(ScanSpacingType.ScanSpacing35, 100),
                                            new SpaceDistance(ScanSpacingType.ScanSpacing50, 160),
                                            new SpaceDistance(ScanSpacingType.ScanSpacing80, 260),
                                        }
            },
        };

        /// <summary>
        /// Scan mode names depending upon present type.
        /// </summary>
        public Dictionary<PresetType, string> ScanModeTypeNameData = new Dictionary<PresetType, string>()
        {
            { PresetType.ptFast, AppResources.ScanModeStandard },
            { PresetType.ptSlow, AppResources.ScanModeHighSensitivity }
        };

        private TPSDKScanSettingsRepo()
        {

        }

        internal static TPSDKScanSettingsRepo SharedInstance
        {
            get
            {
                // The first check skips the lock once the instance exists, so later reads cost no
                // locking.
                if (_sharedInstance == null)
                {
                    lock (_sharedInstanceLock)
                    {
                        // Checked again inside the lock because another thread may have created
                        // the instance while this one waited for the lock.
                        if (_sharedInstance == null)
                        {
                            _sharedInstance = new TPSDKScanSettingsRepo();
                        }
                    }
                }
                return _sharedInstance;
            }
        }

        /// <summary>
        /// Fetches base scan settings stored in the scan parameter in SDK.
        /// </summary>
        /// <returns>The tuple consisting of available scan settings or not along with the scan setting details.</returns>
        public (bool, List<ScanSetting>) GetAvailableScanSettings()
        {
            // Each call builds a new table, so changes made here do not affect lists returned
            // earlier.
            var scanSettings = GetBaseScanSettings();
            // The flag is true whenever the table has entries, including when no scanner is
            // connected; in that case Points and UnitSpacingInMeter are not filled from the SDK.
            var isScanSettingAvailable = UpdateScanDetailsInBaseSettings(scanSettings);           
            return (isScanSettingAvailable, scanSettings);
        }

        /// <summary>
        /// Gets the running scan setting from SDK.
        /// </summary>
        /// <returns>Scan setting being used.</returns>
        public ScanSetting GetCurrentScanSetting()
        {
            ScanSetting currentScanSetting = null;
            // With no scanner connected the method returns null without asking the SDK.
            if (SensorController.Instance.IsConnectedToScanner)
            {
                var scanParameter = GetScanParameter();
                // The cast yields null if the SDK's resolution is not a preset resolution, which
                // also leads to a null result.
                var resolution = scanParameter?.Resolution as IResolutionPreset;
                if (resolution != null)
                {
                    // The table holds exactly one entry per preset and sub-level pair, so
                    // SingleOrDefault finds at most one match; a sub-level that is not in the
                    // table gives null.
                    currentScanSetting = GetBaseScanSettings().SingleOrDefault(setting => setting.ScanPresetType == resolution.PresetType && setting.ScanSubLevelType == (Constants.Constant.SubLevelType)resolution.SubLevel);
                    if (currentScanSetting != null)
                    {
                        // Falls back to 0 points when the SDK returns no estimate.
                        currentScanSetting.Points = scanParameter.EstimateScan()?.PointsNumberPredicted ?? 0;
                        // Spacing is read only if the resolution also implements
                        // IResolutionSpatial; otherwise it is 0.
                        currentScanSetting.UnitSpacingInMeter = (resolution as IResolutionSpatial)?.IntervalInMeter ?? 0;
                    }
                }
            }
            return currentScanSetting;
        }

        /// <summary>
        /// Saves the scan settings
        /// </summary>
        /// <param name="scanSetting">Scan setting.</param>
        public bool SaveScanSetting(ScanSetting scanSetting)
        {
            // Stays false when there is no scanner, no parameter or resolution could be created,
            // or saving throws.
            var isSettingsSaved = false;
            var scanParameter = GetScanParameter();
            var resolution = GetScanResolution(scanParameter);

            // Save scan preset and resolution type (from current setting)
            if (resolution != null && scanParameter != null)
            {
                // Only the preset type and sub-level come from the given setting; the rest of the
                // resolution keeps what the SDK created.
                resolution.PresetType = scanSetting.ScanPresetType;
                resolution.SubLevel = (int)scanSetting.ScanSubLevelType;
                scanParameter.Resolution = resolution;
                
                try
                {
                    // The exception is logged and false is returned, so callers see a failed save
                    // rather than an error.
                    isSettingsSaved = scanParameter.SaveParameter();
                }
                catch (Exception e)
                {
                    LogUtils.Log("Save Scan settings exception: " +e);
                }
            }
            return isSettingsSaved;
        }

        public List<ScanTimeInfo> GetScanTimesForMode(PresetType presetType)
        {
            // Filters the fixed table by preset; for ptFast the entries come in table order with
            // 2, 4 and 7 minutes.
            var sensorSetting = GetBaseScanSettings()?.Where(settings => settings.ScanPresetType == presetType)?.ToList() ?? null;
            // Distinct removes repeated ScanTimeInfo values under that type's equality, keeping
            // first-seen order; a preset with no entries gives an empty list.
            var scanMinutes = sensorSetting?.Select(setting => setting.ScanTime).Distinct().ToList() ?? null;
            return scanMinutes ?? new List<ScanTimeInfo>();
        }



        /// <summary>
        /// Gets the base scan settings.
        /// </summary>
        /// <returns>Default scan settings(both standard and high sensitivity) for all levels.</returns>
        public List<ScanSetting> GetBaseScanSettings()
        {
            return new List<ScanSetting>()
            {
                new ScanSetting(PresetType.ptFast, Constants.Constant.SubLevelType.Level1, 110, new ScanTimeInfo(2, AppResources.ScanMinutesText)),
                new ScanSetting(PresetType.ptFast, Constants.Constant.SubLevelType.Level2, 350, new ScanTimeInfo(4, AppResources.ScanMinutesText)),
                new ScanSetting(PresetType.ptFast, Constants.Constant.SubLevelType.Level3, 710, new ScanTimeInfo(7, AppResources.ScanMinutesText)),
                new ScanSetting(PresetType.ptSlow, Constants.Constant.SubLevelType.Level1, 140, new ScanTimeInfo(4,  AppResources.ScanMinutesText)),
                new ScanSetting(PresetType.ptSlow, Constants.Constant.SubLevelType.Level2, 280, new ScanTimeInfo(7,  AppResources.ScanMinutesText)),
                new ScanSetting(PresetType.ptSlow, Constants.Constant.SubLevelType.Level3, 610, new ScanTimeInfo(15, AppResources.ScanMinutesText)),
            };
        }

        /// <summary>
        /// Gets the estimated time of the scan for the selected scan setting or for the current settings.
        /// </summary>
        /// <param name="scanSetting">Scan setting for which estimated scan time is required.</param>
        /// <returns>Estimated scan time.</returns>
        public TimeSpan GetEstimatedScanTime(ScanSetting scanSetting = null, bool? isImageEnabled = default, bool? isHDREnabled = default)
        {
            // A default TimeSpan (zero) is returned when no parameter can be created or any step
            // throws.
            TimeSpan estimatedTime = default;
            try
            {
                IScanParameter scanParameter = GetScanParameter();
                if (scanParameter == null) return estimatedTime;

                var imageHDRStatus = ScanImageSettingsRepo.SharedInstance.GetScannerImageHDRStatus();
                // Without a setting, the estimate uses the scanner's current parameter unchanged,
                // and no image or HDR time is added.
                if (scanSetting == null)
                {
                    // Estimated time from current scanner setting
                    estimatedTime = scanParameter?.EstimateScan()?.TimeEstimate?.PredictedDuration ?? default;
                    LogUtils.Log("Estimated scan time based on current scanner settings:" +
                                    estimatedTime.ToString("mm\\:ss"));
                }
                else
                {

                    // The setting's preset is applied only to this parameter and never saved, so
                    // the estimate describes a setting the scanner is not yet using.
                    var scanResolution = GetScanResolution(scanParameter);
                    if (scanResolution != null)
                    {
                        scanResolution.PresetType = scanSetting.ScanPresetType;
                        scanResolution.SubLevel = (int)scanSetting.ScanSubLevelType;
                        scanParameter.Resolution = scanResolution;
                    }

                    // Update Scan setting only if there is a change related to base setting
                    if (isImageEnabled.HasValue)
                    {
                        scanParameter.PointFormatType = (isImageEnabled.GetValueOrDefault()) ? PointFormatType.XYZRGB : PointFormatType.XYZ;
                    }

                    //Estimated time from updated scanner setting
                    estimatedTime = scanParameter?.EstimateScan()?.TimeEstimate?.PredictedDuration ?? default;

                    // The image and HDR repository supplies any extra time for these flags; for
                    // example, a 4:00 prediction plus 1:30 gives 5:30.
                    var additionalImageSettingTime = ScanImageSettingsRepo.SharedInstance.GetAdditionalScanTimeForHDRSettings(isImageEnabled, isHDREnabled);
                    if (additionalImageSettingTime.HasValue)
                    {
                        estimatedTime = estimatedTime.Add((TimeSpan)additionalImageSettingTime);
                    }
                    LogUtils.Log("Calculated total estimated scan time: " + estimatedTime.ToString("mm\\:ss"));
                }
            }
            catch (Exception e)
            {
                LogUtils.Log("EstimatedScanTime: Exception:" + e);
            }
            return estimatedTime;
        }


     
        /// <summary>
        /// Updates the scan details in base settings.
        /// </summary>
        /// <param name="scanSettings">Scan settings.</param>
        /// <returns>Returns true or false depending upon if its available.</returns>
        private bool UpdateScanDetailsInBaseSettings(List<ScanSetting> scanSettings)
        {
            // A null or empty list returns false; any non-empty list returns true, even if no
            // entry received SDK values.
            var isScanSettingAvailable = false;
            if (scanSettings?.Count > 0)
            {
                scanSettings.ForEach(scanSetting =>
                {
                    // A scan parameter is obtained from the SDK again for each entry, and the
                    // entry's preset is applied to it before estimating.
                    var scanParameter = GetScanParameter();
                    var scanResolution = GetScanResolution(scanParameter);

                    if (scanResolution != null && scanParameter != null)
                    {
                        scanResolution.PresetType = scanSetting.ScanPresetType;
                        scanResolution.SubLevel = (int)scanSetting.ScanSubLevelType;
                        scanParameter.Resolution = scanResolution;
                        // Each entry's point count and spacing come from the SDK estimate, with 0
                        // used when no estimate or spatial interval is available.
                        scanSetting.Points = scanParameter.EstimateScan()?.PointsNumberPredicted ?? 0;
                        scanSetting.UnitSpacingInMeter = (scanResolution as IResolutionSpatial)?.IntervalInMeter ?? 0;
                    }
                });
                isScanSettingAvailable = true;
            }
            return isScanSettingAvailable;
        }
        
        /// <summary>
        /// Gets the scan parameter. A parameter serves as a container for a complete scan configuration.
        /// </summary>
        /// <returns>Returns scan parameter which initializes the scanner.</returns>
        private IScanParameter GetScanParameter()
        {
            IScanParameter scanParameter = null;
            // Returns null when disconnected, when the sensor has no scanner interface, or when
            // creation throws (the exception is logged).
            if (SensorController.Instance.IsConnectedToScanner)
            {
                try
                {
                    scanParameter = SensorController.Instance.Sensor.GetInterface<IBrasatecScanner>()?.CreateScanParameter();
                }
                catch (Exception e)
                {
                    LogUtils.Log("Exception while creating scan parameter: " +e);
                }
            }
            return scanParameter;
        }

        /// <summary>
        /// Gets the resolution of the scan. A resolution is a combination of a preset or spatial value and the amount of images per scan.
        /// </summary>
        /// <param name="scanParameter">Scan parameter used to initialize the scanner.</param>
        /// <returns>Scan resolution.</returns>
        private IResolutionPreset GetScanResolution(IScanParameter scanParameter)
        {
            IResolutionPreset scanResolution = null;
            // Asks for a preset-type resolution; a null parameter or a result that is not
            // IResolutionPreset gives null.
            if (scanParameter?.CreateScanResolution(ResolutionType.rtPreset) is IResolutionPreset resolution)
            {
                scanResolution = resolution;
            }
            return scanResolution;
        }

    }
}
