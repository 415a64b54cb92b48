using System;
using System.Collections.Generic;
using System.Linq;
using privaro.Constants;
using privaro.Models;
using privaro.Repository;
using privaro.Utility;
using Brimeto.Brasatec.Interfaces.Scanner;
using Xamarin.Essentials;
using static privaro.Constants.Constant;

namespace privaro.DomainUseCase
{
    /// <summary>
    /// Selects, looks up and sizes scan settings, working on top of the shared settings repository.
    /// </summary>
    public class ScanSettingsUseCase
    {
        /// <summary>
        /// Provides the available scan settings from the use case.
        /// </summary>
        /// <returns>Returns the result(Is setting supported or not, and scan setting details if supported).</returns>
        public (bool isSettingSupported, List<ScanSetting> settingsList) GetAvailableScanSettings()
        {
            return TPSDKScanSettingsRepo.SharedInstance.GetAvailableScanSettings();
        }

        /// <summary>
        /// Provides the current scan setting from the device.
        /// </summary>
        /// <returns>Returns the current setting of the scanner from the device.</returns>
        public ScanSetting GetCurrentScanSetting()
        {
            return TPSDKScanSettingsRepo.SharedInstance.GetCurrentScanSetting();
        }

        /// <summary>
        /// Saves the passed scan setting to the device and from internal scan service interface.
        /// </summary>
        /// <param name="scanSetting">Scan setting to be set to the device.</param>
        /// <returns>Returns the setting persistance status.</returns>
		public virtual bool SaveScanSetting(ScanSetting scanSetting)
        {
            return TPSDKScanSettingsRepo.SharedInstance.SaveScanSetting(scanSetting);
        }

        /// <summary>
        /// Gets the scan time list from avaialbleScanSettings, if no setting available empty list will be returned
        /// </summary>
        /// <param name="availableSettings">List of scan setting.</param>
        /// <returns>Returns list of scan time.</returns>
        public List<ScanTimeInfo> GetScanTimes(List<ScanSetting> availableSettings)
        {
            var scanTimeList = availableSettings?.Select(setting => setting.ScanTime).ToList();
            // Keeps the first entry for each distinct ScanTime value, in input order. A null
            // ScanTime on any setting throws here, because its ScanTime property is read.
            var distinctTimeList = scanTimeList?.GroupBy(scanTimeInfo => scanTimeInfo.ScanTime).Select(item => item.FirstOrDefault())?.ToList();

            return distinctTimeList ?? new List<ScanTimeInfo>();
        }

        /// <summary>
        /// Gets the scantimes which are compatible for the scan mode.
        /// Note: Compatibility here is just Preset's MinScanTime and MaxScanTime.
        /// </summary>
        public List<ScanTimeInfo> GetScanTimesForMode(PresetType presetType)
        {
            return TPSDKScanSettingsRepo.SharedInstance.GetScanTimesForMode(presetType);
        }

        /// <summary>
        /// Gets the scan setting from the available setting list for passed scanmode and scantime, if not available it will return null
        /// </summary>
        /// <param name="availableSettings">List of available setting.</param>
        /// <param name="presetType">Scan mode type.</param>
        /// <param name="scanTimeInfo">Scantime.</param>
        /// <returns>Return available scan setting if available otherwise null.</returns>
        public ScanSetting GetScanSettingWith(List<ScanSetting> availableSettings, PresetType presetType, ScanTimeInfo scanTimeInfo)
        {
            // SingleOrDefault throws if more than one setting matches the preset and time. When
            // both times are null, that also counts as a match.
            return availableSettings?.SingleOrDefault(settings => settings.ScanPresetType == presetType && (settings.ScanTime?.ScanTime == scanTimeInfo?.ScanTime));
        }

        /// <summary>
        /// Updates the spacing details list for the list of scan settings provided.
        /// </summary>
        /// <param name="scanSettings">Scan settings to be updated with scan spacing detail.</param>
        public void UpdateSpacingDetails(List<ScanSetting> scanSettings, string spacingLabel)
        {
            scanSettings?.ForEach(scanSetting => { UpdateSpacingDetailsInSetting(scanSetting, spacingLabel); });
        }

        /// <summary>
        /// Updates the spacing details for the scan setting provided.
        /// </summary>
        /// <param name="scanSettings">Scan setting to be updated with scan spacing details.</param>
        public void UpdateSpacingDetailsInSetting(ScanSetting scanSettings, string spacingLabel)
        {
            if (scanSettings != null)
            {
                // A missing preference defaults to 1, cast to SettingUnitType. With no entry for
                // the unit type, the list comes back null and the spacing detail is left
                // unchanged.
                SettingUnitType selectedUnitType = (SettingUnitType)Preferences.Get("UnitType", 1);

                List<SpaceDistance> spacingDistList = new List<SpaceDistance>();
                TPSDKScanSettingsRepo.SharedInstance.UnitSpacingData.TryGetValue(selectedUnitType, out spacingDistList);

                if (spacingDistList?.Count > 0)
                {
                    // A spacing type missing from the list gives a null entry for that spacing.
                    scanSettings.SpacingDetail = new ScanSpacingDetail
                    {
                        ScanSpacing10 = GetScanSpacing(selectedUnitType, spacingDistList.FirstOrDefault(spaceDistance => spaceDistance.SpacingType == ScanSpacingType.ScanSpacing10), scanSettings.UnitSpacingInMeter, spacingLabel),
                        ScanSpacing35 = GetScanSpacing(selectedUnitType, spacingDistList.FirstOrDefault(spaceDistance => spaceDistance.SpacingType == ScanSpacingType.ScanSpacing35), scanSettings.UnitSpacingInMeter, spacingLabel),
                        ScanSpacing50 = GetScanSpacing(selectedUnitType, spacingDistList.FirstOrDefault(spaceDistance => spaceDistance.SpacingType == ScanSpacingType.ScanSpacing50), scanSettings.UnitSpacingInMeter, spacingLabel),
                        ScanSpacing80 = GetScanSpacing(selectedUnitType, spacingDistList.FirstOrDefault(spaceDistance => spaceDistance.SpacingType == ScanSpacingType.ScanSpacing80), scanSettings.UnitSpacingInMeter, spacingLabel)
                    };
                }
            }
        }

        /// <summary>
        /// Throws if more than one base setting has the same preset and sub-level.
        /// </summary>
        public ScanSetting GetScanBaseSetting(PresetType presetType, SubLevelType subLevelType)
        {
            List<ScanSetting> scanDetailListMap = TPSDKScanSettingsRepo.SharedInstance.GetBaseScanSettings();

            return scanDetailListMap?.SingleOrDefault(settings => settings.ScanPresetType == presetType && settings.ScanSubLevelType == subLevelType);
        }

        private ScanSpacing GetScanSpacing(SettingUnitType selectedUnitType, SpaceDistance spaceDistance, double spacingInUnitMeter, string spaceLabel)
        {
            ScanSpacing scanSpacing = null;

            double actualSpacing = 0;
            if (spaceDistance != null)
            {
                switch (selectedUnitType)
                {
                    case SettingUnitType.Imperial:
                        double convertedSpacingInUnits = AppUtils.ConvertMeterToFeet(spacingInUnitMeter, false);
                        // The result is distance times the spacing in feet, divided by one metre
                        // in feet. For example, 0.006 m at distance 10 gives 10 × 0.0197 / 3.281 ≈
                        // 0.06.
                        actualSpacing = (spaceDistance.Distance * convertedSpacingInUnits) / AppUtils.ConvertMeterToFeet(1d, false);
                        scanSpacing = new ScanSpacing(actualSpacing.ToString("0.00"), spaceLabel, (int)spaceDistance.Distance, "ft", null);
                        break;

                    case SettingUnitType.Metric:
                        // Spacing in mm times the distance. For example, 0.006 m at distance 10
                        // gives 6 × 10 = 60.
                        actualSpacing = AppUtils.RoundValue(AppUtils.ConvertMeterToMilliMeter(spacingInUnitMeter) * spaceDistance.Distance);
                        scanSpacing = new ScanSpacing(AppUtils.RoundValue(actualSpacing).ToString(), spaceLabel, (int)spaceDistance.Distance, "mm", "m");
                        break;
                }
            }
            // Null when the distance entry is missing, or when the unit type is neither Imperial
            // nor Metric.
            return scanSpacing;
        }

        public string GetScanModeName(PresetType? scanModeType)
        {
            string scanModeName = string.Empty;
            if (scanModeType != null)
            {
                TPSDKScanSettingsRepo.SharedInstance.ScanModeTypeNameData.TryGetValue((PresetType)scanModeType, out scanModeName);
            }
            // TryGetValue sets the name to null on a miss, so the fallback restores the empty
            // string.
            return scanModeName ?? string.Empty;
        }

        public double GetCurrentScanSize()
        {
            var scanSetting = GetCurrentScanSetting();
            double totalScanSize = 0.0;
            if (scanSetting != null)
            {
                totalScanSize += scanSetting.ScanSize;
                var scanImageSettingsInfo = ScanImageSettingsRepo.SharedInstance.GetScannerCurrentImageSettings();
                var imageOverlapInfo = ScanImageSettingsRepo.SharedInstance.GetImageOverlapSettings();
                if (scanImageSettingsInfo != null && imageOverlapInfo != null && scanImageSettingsInfo.IsScanImageEnabled)
                {
                    // Images add a fixed 45 when the overlap value truncates to 0, and 90
                    // otherwise, in the same units as ScanSize.
                    totalScanSize += (int)imageOverlapInfo.OverlapValue == 0 ? 45 : 90;
                }
            }

            return totalScanSize;
        }

        public TimeSpan GetEstimatedScanTime(ScanSetting scanSetting = null, bool? isImageEnabled = null, bool? isHDREnabled = null)
        {
            return TPSDKScanSettingsRepo.SharedInstance.GetEstimatedScanTime(scanSetting, isImageEnabled, isHDREnabled);
        }
    }
}
