using JetBrains.Annotations;

namespace Brimeto.Brasatec.Interfaces.Scanner.Points
{
    /// <summary>
    /// An enumeration of supported point format types.
    /// </summary>
    [PublicAPI]
    public enum PointFormatType
    {
        /// <summary>
        /// Cartesian 3D coordinates with the format of version 2 or 3.
        /// </summary>
        CartesianCoordinates,
        /// <summary>
        /// Cartesian 3D coordinates and luminance (one byte) with the format of version 5.
        /// </summary>
        CartesianCoordinatesAndLuminance,

        /// <summary>
        /// Cartesian 3D coordinates and RGB with the format of version 6.
        /// </summary>
        CartesianCoordinatesLuminanceRGB,

        // Other names of the formats above, as the app uses them: without and with images.
        XYZ = CartesianCoordinates,
        NoPoints = CartesianCoordinates,
        XYZRGB = CartesianCoordinatesLuminanceRGB,
        PointCloud360Format = CartesianCoordinatesLuminanceRGB,
        X3P_5_2 = CartesianCoordinatesLuminanceRGB
    }
}
