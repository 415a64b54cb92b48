/*
 * Stores a telescope pose relative to the instrument as six doubles plus a trunnion value,
 * labelled with a fixed TelescopeRelativeToInstrument kind. The setters are private, so only the
 * constructor writes them.
 */
using Brimeto.Brasatec.Interfaces.Vision.Property;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Vision.Property
{
    public class ImagePropertyExtrinsicTelescopeRelativeToInstrument : IImagePropertyExtrinsicTelescopeRelativeToInstrument
    {
        public ImagePropertyExtrinsicTelescopeRelativeToInstrument(
            double positionX,
            double positionY,
            double positionZ,
            double rotationX,
            double rotationY,
            double rotationZ,
            double trunnion = 0)
        {
            RotationZ = rotationZ;

            Trunnion = trunnion;

            PositionY = positionY;

            RotationX = rotationX;

            PositionZ = positionZ;

            RotationY = rotationY;

            PositionX = positionX;
        }

        public ImagingPropertyType ImagingPropertyType => ImagingPropertyType.TelescopeRelativeToInstrument;

        public double PositionX { get; private set; }

        public double PositionY { get; private set; }

        public double PositionZ { get; private set; }

        public double RotationX { get; private set; }

        public double RotationY { get; private set; }

        public double RotationZ { get; private set; }

        public double Trunnion { get; private set; }
    }
}
