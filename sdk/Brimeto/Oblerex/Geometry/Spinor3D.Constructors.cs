namespace Brimeto.Oblerex.Geometry
{
	public partial struct Spinor3D
	{
		/// <summary>
		/// Constructor for a spinor from a scalar and bi-vector component values.
		/// </summary>
		/// <param name="scalar">Spinors scalar.</param>
		/// <param name="f">Bi-vector component value for the X axis.</param>
		/// <param name="g">Bi-vector component value for the Y axis.</param>
		/// <param name="h">Bi-vector component value for the Z axis.</param>
		public Spinor3D(double scalar, double f, double g, double h)
		{
			this.scalar = scalar;
			this.f = f;
			this.g = g;
			this.h = h;
		}
	}
}
