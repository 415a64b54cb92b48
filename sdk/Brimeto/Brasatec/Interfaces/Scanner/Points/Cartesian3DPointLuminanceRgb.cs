using JetBrains.Annotations;

using Brimeto.Brasatec.Interfaces.Utilities.Color;
using Brimeto.Brasatec.Interfaces.Utilities.Point;

namespace Brimeto.Brasatec.Interfaces.Scanner.Points
{
    /// <summary>
    ///     <para>This class holds a data set with cartesian 3D coordinates (X, Y, Z) and color values (R, G, B) .</para>
    ///     <para>The cartesian 3D coordinate system is a right handed system. The origin depends on the context.</para>
    ///     <para>The order of the coordinates is: X-Value, Y-Value, Z-Value, Red, Green, Blue</para>
    /// </summary>
    [PublicAPI]
    public class Cartesian3DPointLuminanceRgb : Cartesian3DPointAndLuminance, IRGBColorModel
    {
        /// <summary>
        /// Each channel is one byte, 0 to 255; for example red 255, green 0, blue 0 is pure red.
        /// </summary>
        private byte _red;
        private byte _green;
        private byte _blue;

        /// <summary>
        ///     Default constructor in a custom coordinate system and RGB color system values
        /// </summary>
        /// <param name="x"> x value of the 3d cartesian point </param>
        /// <param name="y"> y value of the 3d cartesian point</param>
        /// <param name="z"> z value of the 3d cartesian point </param>
        /// <param name="blue">single byte value of blue</param>
        /// <param name="green">single byte value of green</param>
        /// <param name="luminance">single byte value of luminance</param>
        /// <param name="red">single byte of red</param>
        public Cartesian3DPointLuminanceRgb(
            double x,
            double y,
            double z,
            byte luminance,
            byte red,
            byte green,
            byte blue)
            : base(x, y, z, luminance)
        {
            Red = red;
            Green = green;
            Blue = blue;
        }

        /// <summary>
        /// Constructor with <see cref="ICartesian3DPoint"/> and <see cref="IRGBColorModel"/>
        /// </summary>
        /// <param name="coordinates">coordinates of the cartesian point</param>
        /// <param name="luminance">single byte value of luminance</param>
        /// <param name="color">RGB values of the point.</param>
        public Cartesian3DPointLuminanceRgb([NotNull] ICartesian3DPoint coordinates, byte luminance, [NotNull] IRGBColorModel color)
            : base(coordinates, luminance)
        {
            // The channels are copied, so later changes to color do not affect this point; a null
            // color throws NullReferenceException rather than ArgumentNullException.
            Red = color.Red;
            Green = color.Green;
            Blue = color.Blue;
        }

        /// <summary>
        /// Retrieves the red channel of the point.
        /// </summary>
        /// <value>
        /// Contains the red channel of the point.
        /// </value>
        public byte Red
        {
            get
            {
                return _red;
            }

            // Unlike Luminance, the colour channels have public setters, so an RGB point stays
            // mutable after construction.
            set
            {
                _red = value;
            }
        }

        /// <summary>
        /// Retrieves the green channel of the point.
        /// </summary>
        /// <value>
        /// Contains the green channel of the point.
        /// </value>
        public byte Green
        {
            get
            {
                return _green;
            }

            // Setting one channel leaves the others and the luminance unchanged.
            set
            {
                _green = value;
            }
        }

        /// <summary>
        /// Retrieves the blue channel of the point.
        /// </summary>
        /// <value>
        /// Contains the blue channel of the point.
        /// </value>
        public byte Blue
        {
            get
            {
                return _blue;
            }

            set
            {
                _blue = value;
            }
        }
    }
}
