namespace Brimeto.Oblerex.Geometry
{
	public partial class OpticLens
	{
		/// <summary>
		/// Gets the inverse of the Jacobian of <see cref="ExitAngle"/> in X and Y at the specified object's angle.
		/// </summary>
		/// <param name="objectAngle">The object vectors angle.</param>
		/// <param name="step">The forward difference step of the X and Y components.</param>
		/// <returns>The 2x2 inverse Jacobian, row = exit component, column = object component.</returns>
		private double[,] InverseJacobian(BiVector3D objectAngle, double step)
		{
			// Forward differences in X and Y only; Z is held, as the decentering lies in the image plane.
			BiVector3D exit = this.ExitAngle(objectAngle);
			BiVector3D dX = (this.ExitAngle(objectAngle + new BiVector3D(step, 0, 0)) - exit) / step;
			BiVector3D dY = (this.ExitAngle(objectAngle + new BiVector3D(0, step, 0)) - exit) / step;

			double determinant = dX.X * dY.Y - dY.X * dX.Y;
			return new double[,] { { dY.Y / determinant, -dY.X / determinant },
								   { -dX.Y / determinant, dX.X / determinant } };
		}
	}
}
