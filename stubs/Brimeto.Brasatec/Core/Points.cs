// Stands in for the SDK core's point and colour types: I3DPoint, ICartesian3DPoint, Cartesian3DPoint, IOneByteLuminance, IRGBColorModel.
namespace Brimeto.Brasatec.Interfaces.Utilities.Point
{
    /// <summary>
    /// A measured point in any coordinate form.
    /// </summary>
    public interface I3DPoint
    {
    }

    /// <summary>
    /// A point with cartesian coordinates.
    /// </summary>
    public interface ICartesian3DPoint : I3DPoint
    {
        double X { get; }

        double Y { get; }

        double Z { get; }
    }

    /// <summary>
    /// Cartesian 3D coordinates (X, Y, Z).
    /// </summary>
    public class Cartesian3DPoint : ICartesian3DPoint
    {
        public Cartesian3DPoint(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        /// <summary>
        /// Copies the coordinates of another point.
        /// </summary>
        public Cartesian3DPoint(ICartesian3DPoint coordinates)
            : this(coordinates.X, coordinates.Y, coordinates.Z)
        {
        }

        public double X { get; private set; }

        public double Y { get; private set; }

        public double Z { get; private set; }
    }

    /// <summary>
    /// A point given by angles and distance.
    /// </summary>
    public class Spherical3DPoint : I3DPoint
    {
    }
}

namespace Brimeto.Brasatec.Interfaces.Utilities.Color
{
    /// <summary>
    /// A one-byte luminance.
    /// </summary>
    public interface IOneByteLuminance
    {
        byte Luminance { get; }
    }

    /// <summary>
    /// One byte per colour channel.
    /// </summary>
    public interface IRGBColorModel
    {
        byte Red { get; }

        byte Green { get; }

        byte Blue { get; }
    }
}
