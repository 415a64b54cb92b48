/*
 * Holds a camera's position, rotation and two tracker offsets as one record with a fixed property
 * kind. Every setter is private, so the constructor is the only place the values are set. It
 * stores each argument as given, with no range or NaN check.
 */
using Brimeto.Brasatec.Interfaces.Vision.Property;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Vision.Property
{
    public class ImagePropertyExtrinsicCameraRelativeToTelescope : IImagePropertyExtrinsicCameraRelativeToTelescope
    {
        public ImagePropertyExtrinsicCameraRelativeToTelescope(
            double cameraPositionX,
            double cameraPositionY,
            double cameraPositionZ,
            double cameraRotationX,
            double cameraRotationY,
            double cameraRotationZ,
            double horizontalTrackerOffset = 0,
            double verticalTrackerOffset   = 0)
        {
            CameraRotationZ = cameraRotationZ;

            CameraPositionX = cameraPositionX;

            VerticalTrackerOffset = verticalTrackerOffset;

            CameraPositionZ = cameraPositionZ;

            CameraRotationY = cameraRotationY;

            CameraRotationX = cameraRotationX;

            HorizontalTrackerOffset = horizontalTrackerOffset;

            CameraPositionY = cameraPositionY;
        }

        /// <summary>
        /// This is expression-bodied, so every instance reports CameraRelativeToTelescope whatever
        /// its values are.
        /// </summary>
        public ImagingPropertyType ImagingPropertyType => ImagingPropertyType.CameraRelativeToTelescope;

        public double CameraPositionX { get; private set; }

        public double CameraPositionY { get; private set; }

        public double CameraPositionZ { get; private set; }

        public double CameraRotationX { get; private set; }

        public double CameraRotationY { get; private set; }

        public double CameraRotationZ { get; private set; }

        public double HorizontalTrackerOffset { get; private set; }

        public double VerticalTrackerOffset { get; private set; }
    }
}
