/*
 * Dropdown entry pairing a white balance mode with an icon name and display text, all given by the
 * caller.
 */
using Brimeto.Brasatec.Interfaces.Vision.Image;

namespace privaro.Models
{
  public class ImageWhiteBalanceInfo : DropdownItem
    {
        public WhiteBalanceType WhiteBalanceMode;

        public ImageWhiteBalanceInfo(WhiteBalanceType whiteBalanceType,string imageName, string displayText)
        {
            WhiteBalanceMode = whiteBalanceType;
            ImageName = imageName;
            Title = displayText;
        }
    }
}
