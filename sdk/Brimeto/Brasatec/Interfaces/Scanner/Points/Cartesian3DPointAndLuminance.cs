using JetBrains.Annotations;

using Brimeto.Brasatec.Interfaces.Utilities.Color;
using Brimeto.Brasatec.Interfaces.Utilities.Point;

namespace Brimeto.Brasatec.Interfaces.Scanner.Points
{
    /// <summary>
    ///     <para>This class holds a data set with cartesian 3D coordinates (X, Y, Z) and luminance (single byte).</para>
    ///     <para>The cartesian 3D coordinate system is a right handed system. The origin depends on the context.</para>
    ///     <para>The order of the coordinates is: X-Value, Y-Value, Z-Value, Luminance</para>
    /// </summary>
    [PublicAPI]
    public class Cartesian3DPointAndLuminance : Cartesian3DPoint, IOneByteLuminance
    {
        /// <summary>
        /// Backing field for the one-byte luminance exposed through IOneByteLuminance.
        /// </summary>
        private byte _luminance;

        /// <summary>
        ///     Default constructor with Cartesian values and Luminance
        /// </summary>
        /// <param name="x"> x value of the 3d cartesian point </param>
        /// <param name="y"> y value of the 3d cartesian point</param>
        /// <param name="z"> z value of the 3d cartesian point </param>
        /// <param name="luminance">lumince of single byte</param>
        public Cartesian3DPointAndLuminance(double x, double y, double z, byte luminance)
            : base(x, y, z)
        {
            // Luminance is a single byte, so values range from 0 to 255 with no scaling applied.
            Luminance = luminance;
        }

        /// <summary>
        ///     Default constructor with <see cref="ICartesian3DPoint"/> and Luminance
        /// </summary>
        /// <param name="coordinates"> coordinates values of the  3d cartesian point </param>
        /// <param name="luminance">lumince of single byte</param>
        public Cartesian3DPointAndLuminance([NotNull] ICartesian3DPoint coordinates, byte luminance)
            : base(coordinates)
        {
            Luminance = luminance;
        }

        /// <summary>
        /// Retrieves the lumince of the point.<br/>
        /// </summary>
        public byte Luminance {
            get { return _luminance; }
            // Private setter makes luminance fixed after construction, unlike the colour channels
            // of the derived RGB class.
            private set { _luminance = value; }
        }
    }
}
