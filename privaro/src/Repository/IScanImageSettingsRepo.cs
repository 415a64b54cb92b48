/*
 * Declares image capture settings: supported white balance modes, overlap levels, current image
 * settings, the overlap setting and the scanner HDR status. Two methods read the white balance
 * name and HDR flag from a panorama file instead of the scanner, and both saves report success as
 * a bool.
 */
using System.Collections.Generic;
using privaro.Models;
using Brimeto.Brasatec.Interfaces.Vision;

namespace privaro.Repository
{
    public interface IScanImageSettingsRepo
    {
        List<ImageWhiteBalanceInfo> GetSupportedWhiteBalanceList();
        List<ImageOverlapInfo> GetAvailableImageOverlapLevels();
        ScanImageSettingsInfo GetScannerCurrentImageSettings();
        bool SaveImageSettings(ScanImageSettingsInfo scanImageSettings);
        ImageOverlapInfo GetImageOverlapSettings();
        bool SaveImageOverlapSettings(ImageOverlapInfo imageOverlapSettings);
        string GetWhiteBalanceModeName(IPanoramaFileInfo panoramaFileInfo);
        bool IsHDREnabledInScanFile(IPanoramaFileInfo panoramaFileInfo);
        bool GetScannerImageHDRStatus();
    }
}
