/*
 * Carries a six-value Edm pose relative to the telescope, three positions and three rotations,
 * with a fixed property kind. The constructor sets the values once and stores them unchecked.
 */
using Brimeto.Brasatec.Interfaces.Vision.Property;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Vision.Property
{
    public class ImagePropertyExtrinsicEdmRelativeToTelescope : IImagePropertyExtrinsicEdmRelativeToTelescope
    {
        public ImagePropertyExtrinsicEdmRelativeToTelescope(
            double edmPositionX,
            double edmPositionY,
            double edmPositionZ,
            double edmRotationX,
            double edmRotationY,
            double edmRotationZ)
        {
            // Each assignment is independent, so their order here has no effect. Because all six
            // parameters are plain doubles, two swapped arguments would not be caught.
            EdmRotationZ = edmRotationZ;

            EdmPositionX = edmPositionX;

            EdmRotationX = edmRotationX;

            EdmPositionY = edmPositionY;

            EdmRotationY = edmRotationY;

            EdmPositionZ = edmPositionZ;
        }

        public ImagingPropertyType ImagingPropertyType => ImagingPropertyType.EdmRelativeToTelescope;

        public double EdmPositionX { get; private set; }

        public double EdmPositionY { get; private set; }

        public double EdmPositionZ { get; private set; }

        public double EdmRotationX { get; private set; }

        public double EdmRotationY { get; private set; }

        public double EdmRotationZ { get; private set; }
    }
}
