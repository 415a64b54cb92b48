/*
 * Wraps one FlipType value with the Flip kind. Any value of the enum type is stored as given,
 * including one cast from an undeclared number.
 */
using Brimeto.Brasatec.Interfaces.Vision.Image;
using Brimeto.Brasatec.Interfaces.Vision.Property;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Vision.Property
{
    public class ImagePropertyFlip : IImagePropertyFlip
    {
        public ImagePropertyFlip(FlipType flipType)
        {
            FlipType = flipType;
        }

        public ImagingPropertyType ImagingPropertyType => ImagingPropertyType.Flip;

        public FlipType FlipType { get; private set; }
    }
}
