namespace Brimeto.Oblerex.Geometry
{
    public partial struct Vector3D
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Vector3D"/> struct.
        /// </summary>
        /// <param name="x">The x component.</param>
        /// <param name="y">The y component.</param>
        /// <param name="z">The z component.</param>
        public Vector3D(double x, double y, double z)
        {
            f = x;
            g = y;
            h = z;
        }
    }
}
