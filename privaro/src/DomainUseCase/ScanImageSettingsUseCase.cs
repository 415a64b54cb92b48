/*
 * Forwards image-settings reads and writes (current settings, overlap settings and levels, the
 * white balance list and HDR status) to the shared image-settings repository. It also derives how
 * many extra scan minutes an image overlap choice adds.
 */
using System.Collections.Generic;

using privaro.Constants;
using privaro.Models;
using privaro.Repository;
using privaro.Utility;

namespace privaro.DomainUseCase
{
    public class ScanImageSettingsUseCase
    {
        private IScanImageSettingsRepo scanImageSettingsRepo = ScanImageSettingsRepo.SharedInstance;

        public ScanImageSettingsInfo GetCurrentImageSettings()
        {
            return scanImageSettingsRepo.GetScannerCurrentImageSettings();
        }

        public ImageOverlapInfo GetImageOverlapSettings()
        {
            return scanImageSettingsRepo.GetImageOverlapSettings();
        }

        public virtual bool SaveImageSettings(ScanImageSettingsInfo imageSettings)
        {
            return scanImageSettingsRepo.SaveImageSettings(imageSettings);
        }

        public bool SaveImageOverlapSettings(ImageOverlapInfo imageOverlapSettings)
        {
            return scanImageSettingsRepo.SaveImageOverlapSettings(imageOverlapSettings);
        }

        public List<ImageWhiteBalanceInfo> GetSupportedWhiteBalanceList()
        {
            return scanImageSettingsRepo.GetSupportedWhiteBalanceList();
        }

        public List<ImageOverlapInfo> GetImageOverlapLevels()
        {
            return scanImageSettingsRepo.GetAvailableImageOverlapLevels();
        }

        public bool GetScannerImageHDRStatus()
        {
            return scanImageSettingsRepo.GetScannerImageHDRStatus();
        }

        /// <summary>
        /// OverlapType0 adds 1 minute, or 3 with HDR, and OverlapType2 adds 2, or 6 with HDR; every
        /// other type adds 0. For example, HDR on with OverlapType2 returns 6.
        /// </summary>
        public int GetExtraTimeStringForOverlap(bool HDRStatus, Constant.ImageOverlapType imageOverlapType)
        {
            int extraOverlapTimeInMinutes = 0;
            switch (imageOverlapType)
            {
                case Constant.ImageOverlapType.OverlapType0:
                    extraOverlapTimeInMinutes = HDRStatus ? 3 : 1;
                    break;

                case Constant.ImageOverlapType.OverlapType2:
                    extraOverlapTimeInMinutes = HDRStatus ? 6 : 2;
                    break;
            }
            return extraOverlapTimeInMinutes;
        }
    }
}
