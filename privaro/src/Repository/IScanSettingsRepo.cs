/*
 * Declares scan setting access: available settings paired with a success flag, reading and saving
 * the current setting, scan times per preset, and an estimated scan time whose arguments are all
 * optional.
 */
using System;
using System.Collections.Generic;
using privaro.Models;
using Brimeto.Brasatec.Interfaces.Scanner;

namespace privaro.Repository
{
    public interface IScanSettingsRepo
    {
        (bool, List<ScanSetting>) GetAvailableScanSettings();
        ScanSetting GetCurrentScanSetting();
        bool SaveScanSetting(ScanSetting scanSetting);
        List<ScanTimeInfo> GetScanTimesForMode(PresetType presetType);
        TimeSpan GetEstimatedScanTime(ScanSetting scanSetting = null, bool? isImageEnabled = null, bool? isHDREnabled = null);
    }
}
