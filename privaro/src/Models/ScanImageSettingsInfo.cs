/*
 * Plain holder for scan image settings: whether images are taken, the chosen white balance entry
 * and HDR. The empty constructor leaves these false and null.
 */
namespace privaro.Models
{
    public class ScanImageSettingsInfo
    {
        public bool IsScanImageEnabled;
        public ImageWhiteBalanceInfo WhiteBalance;
        public bool IsHDREnabled;

        public ScanImageSettingsInfo()
        {
        }

        public ScanImageSettingsInfo(bool scanImageEnabled,ImageWhiteBalanceInfo whiteBalanceInfo, bool HDREnabled)
        {
            IsScanImageEnabled = scanImageEnabled;
            WhiteBalance = whiteBalanceInfo;
            IsHDREnabled = HDREnabled;
        }
    }
}
