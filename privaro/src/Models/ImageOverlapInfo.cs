/*
 * Dropdown entry for one image overlap option, titled with the enum's description text from
 * AppUtils.GetEnumDescription.
 */
using privaro.Constants;
using privaro.Utility;

namespace privaro.Models
{
  public class ImageOverlapInfo : DropdownItem
    {
        public Constant.ImageOverlapType OverlapValue;

        public ImageOverlapInfo(Constant.ImageOverlapType imageOverlapType)
        {
            OverlapValue = imageOverlapType;
            Title = AppUtils.GetEnumDescription(imageOverlapType);
        }
    }
}
