// Stands in for the SDK core's SphericalAngles and FocusMode.
using System;

namespace Brimeto.Brasatec
{
    /// <summary>
    /// A horizontal and a vertical angle in radians. Ordered by the horizontal angle first, then the
    /// vertical one.
    /// </summary>
    public class SphericalAngles : IComparable<SphericalAngles>
    {
        public SphericalAngles(double horizontalAngle, double verticalAngle)
        {
            HorizontalAngle = horizontalAngle;
            VerticalAngle = verticalAngle;
        }

        public double HorizontalAngle { get; private set; }

        public double VerticalAngle { get; private set; }

        public int CompareTo(SphericalAngles other)
        {
            if (other == null)
                return 1;
            int horizontal = HorizontalAngle.CompareTo(other.HorizontalAngle);
            return horizontal != 0 ? horizontal : VerticalAngle.CompareTo(other.VerticalAngle);
        }
    }

    /// <summary>
    /// Focus mode of a telescope or camera.
    /// </summary>
    public enum FocusMode
    {
    }
}
