#pragma warning disable SA1300

namespace Brimeto.Oblerex.Geometry
{
    /// <summary>
    /// 3 dimensional vector
    /// </summary>
    public interface IVector3D
    {
        /// <summary>Gets the x.</summary>
        /// <value>The x.</value>
        double X { get; }

        /// <summary>Gets the y.</summary>
        /// <value>The y.</value>
        double Y { get; }

        /// <summary>Gets the z.</summary>
        /// <value>The z.</value>
        double Z { get; }
    }
}
#pragma warning restore SA1300
