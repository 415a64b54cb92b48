namespace Brimeto.Oblerex.Geometry
{
	using System;

	/// <summary>
	/// Defines the immutable class for a spinor in 3D.
	/// </summary>
	public partial struct Spinor3D : IVector3D
	{
		/// <summary>
		/// Scalar represents a length if this is a spinor.
		/// </summary>
		public double scalar;

		/// <summary>
		/// Bi-vector component value for the X axis.
		/// </summary>
		public double f;

		/// <summary>
		/// Bi-vector component value for the Y axis.
		/// </summary>
		public double g;

		/// <summary>
		/// Bi-vector component value for the Z axis.
		/// </summary>
		public double h;

		/// <summary>
		/// Constructor for a spinor from a spinor.
		/// </summary>
		/// <param name="spinor">The spinor values.</param>
		public Spinor3D(Spinor3D spinor)
			: this(spinor.scalar, spinor.f, spinor.g, spinor.h)
		{
		}

		/// <summary>
		/// Constructor for a spinor from a scalar and vector components.
		/// </summary>
		/// <param name="scalar">Spinors scalar.</param>
		/// <param name="values">Three values of the vector.</param>
		public Spinor3D(double scalar, double[] values)
			: this(scalar, values[0], values[1], values[2])
		{
		}

		/// <summary>
		/// Constructor for a spinor from a bi-vector.
		/// </summary>
		/// <param name="biVector">Spinors bi-vector.</param>
		public Spinor3D(BiVector3D biVector)
			: this(Exponential(0.5 * biVector))
		{
		}

		/// <summary>
		/// Constructor for a spinor from a scalar and bi-vector components.
		/// </summary>
		/// <param name="scalar">Spinors scalar.</param>
		/// <param name="biVector">Spinors bi-vector.</param>
		public Spinor3D(double scalar, BiVector3D biVector)
			: this(scalar, biVector.f, biVector.g, biVector.h)
		{
		}

		#region Properties

		/// <summary>
		/// Gets the spinors scalar, lenght.
		/// </summary>
		/// <value>Value of the spinor scalar.</value>
		public double Scalar
		{
			get { return this.scalar; }
			set { this.scalar = value; }
		}

		/// <summary>
		/// Gets the spinors vector.
		/// </summary>
		/// <value>The spinor bi-vector.</value>
		public BiVector3D BiVector
		{
			get { return new BiVector3D(f, g, h); }
		}

		/// <summary>
		/// Determines if this object is a valid vector.
		/// </summary>
		/// <value>true if valid, otherwise false.</value>
		public bool IsValid
		{
			get { return (!double.IsNaN(scalar)) && Vector3D.Valid(this); }
		}

		#endregion

		#region Add Properties 30 Bar Max

		/// <summary>
		/// Gets the spinors reversed angle, clockwise angle instead of counter-clock-wise angle.
		/// </summary>
		/// <value>The spinors reverse.</value>
		public Spinor3D Reverse
		{
			// Negating the bivector reverses the sense of rotation, and also inverts a unit
			// spinor.
			get { return new Spinor3D(this.scalar, -this.f, -this.g, -this.h); }
		}

		/// <summary>
		/// Gets the counter-clock-wise rotation angle spinor as a matrix.
		/// </summary>
		/// <value>The counter-clock-wise transformation matrix.</value>
		public double[,] MatrixCCW
		{
			// The counter-clockwise matrix is the clockwise matrix of the reverse, which for a
			// unit spinor is its transpose.
			get { return this.Reverse.MatrixCW; }
		}

		/// <summary>
		/// Gets the clock-wise rotation angle spinor as a matrix.
		/// </summary>
		/// <value>The clock-wise transformation matrix.</value>
		public double[,] MatrixCW
		{
			get
			{
				if (this.IsValid)
				{
					// The entries are quadratic in the components, so a non-unit spinor scales the
					// matrix by its squared magnitude. For scalar = cos(t/2) and h = sin(t/2):
					// [0,0] = cos t, [1,0] = -sin t, [2,2] = 1.
					double ss = this.scalar * this.scalar, xx, yy, zz, sx, sy, sz, xy, xz, yz;
					double[,] matrixCW = new double[3, 3];

					xx = f * f;
					yy = g * g;
					zz = h * h;
					sx = this.scalar * f;
					sy = this.scalar * g;
					sz = this.scalar * h;
					xy = f * g;
					xz = f * h;
					yz = g * h;

					matrixCW[0, 0] = ss + xx - yy - zz;
					matrixCW[1, 0] = 2.0 * (xy - sz);
					matrixCW[2, 0] = 2.0 * (xz + sy);

					matrixCW[0, 1] = 2.0 * (xy + sz);
					matrixCW[1, 1] = ss - xx + yy - zz;
					matrixCW[2, 1] = 2.0 * (yz - sx);

					matrixCW[0, 2] = 2.0 * (xz - sy);
					matrixCW[1, 2] = 2.0 * (yz + sx);
					matrixCW[2, 2] = ss - xx - yy + zz;

					return matrixCW;
				}
				else
				{
					// An invalid spinor maps to the identity, so callers always get a usable 3x3
					// matrix.
					double[,] matrixCW = new double[3, 3];

					matrixCW[0, 0] = 1.0;
					matrixCW[0, 1] = 0.0;
					matrixCW[0, 2] = 0.0;
					matrixCW[1, 0] = 0.0;
					matrixCW[1, 1] = 1.0;
					matrixCW[1, 2] = 0.0;
					matrixCW[2, 0] = 0.0;
					matrixCW[2, 1] = 0.0;
					matrixCW[2, 2] = 1.0;

					return matrixCW;
				}
			}
		}

		/// <summary>
		/// Calculates this vectors unique hash-code.
		/// </summary>
		/// <returns>The hash-code of the current object.</returns>
		public override int GetHashCode()
		{
			return base.GetHashCode() + scalar.GetHashCode() + f.GetHashCode() + g.GetHashCode() + h.GetHashCode();
		}

		/// <summary>
		/// Gets the magnitude of this spinor. Speed is *slow*!
		/// </summary>
		/// <value>The spinor's magnitude.</value>
		public double Magnitude
		{
			// The full norm over all four components. A unit spinor gives 1.
			get { return Math.Sqrt(scalar * scalar + Vector3D.InnerProduct(this, this)); }
		}

		/// <summary>
		/// Gets the rotation angle about the axis formed by this spinors vector.
		/// </summary>
		/// <returns>The spinors vector.</returns>
		public BiVector3D GetAngle()
		{
			// A spinor carries half the rotation angle, so the logarithm is doubled. This matches
			// the 0.5 used by the bivector constructor.
			return 2 * this.Logarithm().BiVector;
		}

		/// <summary>
		/// Exponential of a vector forms a spinor.
		/// </summary>
		/// <param name="biVector">The bi-vector that represents the rotation angle.</param>
		/// <returns>The spinor in spinor space.</returns>
		public static Spinor3D Exponential(BiVector3D biVector)
		{
			double x = biVector.Magnitude;
			double e = x;

			// Below the smallest normal double, dividing by the magnitude would overflow. The
			// identity spinor is returned instead.
			if (e < 2.2250738e-308)
				return new Spinor3D(1, BiVector3D.Zero);

			// Cosine and sine of the magnitude along the unit bivector. For magnitude pi/2 this
			// gives scalar 0 and the unit bivector itself.
			return new Spinor3D(Math.Cos(e), (((1 / e) * Math.Sin(e)) * biVector));
		}

		/// <summary>
		/// Logarithm of a spinor forms a tangent plane of spinor space.
		/// </summary>
		/// <returns>The bi-vector of spinor space.</returns>
		public Spinor3D Logarithm()
		{
			double x, cosine, sine;
			BiVector3D ssTangentPlane = BiVector;

			// A bivector squared with itself is non-positive, so negating it gives the squared
			// magnitude. A positive product would make the root NaN.
			x = Math.Sqrt(-ssTangentPlane * ssTangentPlane);
			if (x < 2.2250738e-15)
			{
				// With no bivector part and a negative scalar, the rotation is half a turn about
				// an undefined axis, so NaN is returned.
				if (scalar < 0)
					return new Spinor3D(double.NaN, BiVector3D.Invalid);
				return new Spinor3D(1, BiVector3D.Zero);
			}
			else
			{
				// Atan2 uses the sign of the scalar, so the half angle lies in [0, pi] without
				// dividing by the scalar.
				cosine = Math.Atan2(x, Scalar);
				sine = cosine / x;
			}

			// For a unit spinor, log(1) makes the scalar 0, leaving only the tangent-plane
			// bivector.
			return new Spinor3D(Math.Log(this.Magnitude), ssTangentPlane * sine);
		}

		/// <summary>
		/// Rotate a vector counter-clock-wise.
		/// If the spinor is invalid, the vector is returned unchanged.
		/// </summary>
		/// <param name="vector">Vector to rotate.</param>
		/// <returns>Rotated vector.</returns>
		public Vector3D RotateCCW(Vector3D vector)
		{
			// The sandwich reverse & v & spinor rotates v. Only the vector part is kept, dropping
			// the trivector part.
			return (this.IsValid) ? (this.Reverse & vector & this).Vector : vector;
		}

		#endregion

		/// <summary>
		/// Multiple all values of a spinor by scale factor.
		/// </summary>
		/// <param name="lhs">Left-hand side of summation.</param>
		/// <param name="rhs">The scale factor.</param>
		/// <returns>Scaled spinor.</returns>
		public static Spinor3D operator *(Spinor3D lhs, double rhs)
		{
			return new Spinor3D(lhs.scalar * rhs, lhs.BiVector * rhs);
		}

		/// <summary>
		/// Multiple all values of a spinor by scale factor.
		/// </summary>
		/// <param name="lhs">The scale factor.</param>
		/// <param name="rhs">The spinor to scale.</param>
		/// <returns>Scaled spinor.</returns>
		public static Spinor3D operator *(double lhs, Spinor3D rhs)
		{
			return new Spinor3D(rhs.scalar * lhs, rhs.BiVector * lhs);
		}

		/// <summary>
		/// Wedge a spinor with a vector to form an upper-spinor.
		/// </summary>
		/// <param name="lhs">Left-hand side of summation.</param>
		/// <param name="rhs">Right-hand side of summation.</param>
		/// <returns>A new upper-spinor.</returns>
		public static SpinorDual3D operator &(Spinor3D lhs, Vector3D rhs)
		{
			double[] n = Vector3D.OuterProduct(lhs, rhs);

			// The spinor scales the vector, the outer product adds the perpendicular part, and the
			// inner product becomes the trivector.
			return new SpinorDual3D(lhs.Scalar * rhs.f + n[0], lhs.Scalar * rhs.g + n[1],
									 lhs.Scalar * rhs.h + n[2], Vector3D.InnerProduct(lhs, rhs));
		}

		/// <summary>
		/// Wedge a spinor with a bi-vector to form a spinor.
		/// </summary>
		/// <param name="lhs">Left-hand side of summation.</param>
		/// <param name="rhs">Right-hand side of summation.</param>
		/// <returns>A new spinor.</returns>
		public static Spinor3D operator &(Spinor3D lhs, BiVector3D rhs)
		{
			double[] n = Vector3D.OuterProduct(lhs, rhs);

			// A bivector times a bivector gives a negative inner product, so its sign is flipped
			// into the scalar.
			return new Spinor3D(-Vector3D.InnerProduct(lhs, rhs), lhs.Scalar * rhs.f + n[0],
								lhs.Scalar * rhs.g + n[1], lhs.Scalar * rhs.h + n[2]);
		}

		/// <summary>
		/// Wedge a spinor with a spinor to form a spinor.
		/// </summary>
		/// <param name="lhs">Left-hand side of summation.</param>
		/// <param name="rhs">Right-hand side of summation.</param>
		/// <returns>A new spinor.</returns>
		public static Spinor3D operator &(Spinor3D lhs, Spinor3D rhs)
		{
			double[] n = Vector3D.OuterProduct(lhs, rhs);

			// This is the quaternion-style product: scalars multiply, minus the inner product,
			// plus cross terms and the outer product. It is not commutative.
			return new Spinor3D(lhs.Scalar * rhs.Scalar - Vector3D.InnerProduct(lhs, rhs),
				lhs.Scalar * rhs.f + lhs.f * rhs.Scalar + n[0], lhs.Scalar * rhs.g + lhs.g * rhs.Scalar + n[1],
				lhs.Scalar * rhs.h + lhs.h * rhs.Scalar + n[2]);
		}

		/// <summary>
		/// Wedge a spinor with a upper-spinor to form a dual-spinor.
		/// </summary>
		/// <param name="lhs">Left-hand side of summation.</param>
		/// <param name="rhs">Right-hand side of summation.</param>
		/// <returns>A new spinor.</returns>
		public static SpinorDual3D operator &(Spinor3D lhs, SpinorDual3D rhs)
		{
			double[] n = Vector3D.OuterProduct(lhs, rhs);

			// The trivector of the right-hand side turns the left bivector into vector terms, with
			// the opposite sign.
			return new SpinorDual3D(lhs.Scalar * rhs.f - lhs.f * rhs.TriVector + n[0],
				lhs.Scalar * rhs.g - lhs.g * rhs.TriVector + n[1],
				lhs.Scalar * rhs.h - lhs.h * rhs.TriVector + n[2],
				lhs.Scalar * rhs.TriVector + Vector3D.InnerProduct(lhs, rhs));
		}

		/// <summary>
		/// Adds two spinors, sums each of its elements.
		/// </summary>
		/// <param name="lhs">Left-hand side of summation.</param>
		/// <param name="rhs">Right-hand side of summation.</param>
		/// <returns>Sum of the spinors.</returns>
		public static Spinor3D operator +(Spinor3D lhs, Spinor3D rhs)
		{
			return new Spinor3D(lhs.Scalar + rhs.Scalar, lhs.f + rhs.f, lhs.g + rhs.g, lhs.h + rhs.h);
		}

		/// <summary>
		/// Subtracts two spinors, sums each of its elements.
		/// </summary>
		/// <param name="lhs">Left-hand side of subtraction.</param>
		/// <param name="rhs">Right-hand side of subtraction.</param>
		/// <returns>Total of lhs - rhs.</returns>
		public static Spinor3D operator -(Spinor3D lhs, Spinor3D rhs)
		{
			return new Spinor3D(lhs.Scalar - rhs.Scalar, lhs.f - rhs.f, lhs.g - rhs.g, lhs.h - rhs.h);
		}

		/// <summary>
		/// Subtracts the spinor from the origin.
		/// </summary>
		/// <param name="rhs">Spinor to negate.</param>
		/// <returns>Negated spinor.</returns>
		public static Spinor3D operator -(Spinor3D rhs)
		{
			return new Spinor3D(-rhs.scalar, -rhs.f, -rhs.g, -rhs.h);
		}

		/// <summary>
		/// Provides a comma seperated string describing the spinor.
		/// </summary>
		/// <returns>String describing spinor and its elements.</returns>
		public override string ToString()
		{
			return string.Format("Scalar:{0} {1}", scalar, BiVector);
		}

		#region IVector3D Members

		/// <summary>
		/// Gets the X component of the bi-vector.
		/// </summary>
		public double X
		{
			get { return f; }
			private set { f = value; }
		}

		/// <summary>
		/// Gets the Y component of the bi-vector.
		/// </summary>
		public double Y
		{
			get { return g; }
			private set { g = value; }
		}

		/// <summary>
		/// Gets the Z component of the bi-vector.
		/// </summary>
		public double Z
		{
			get { return h; }
			private set { h = value; }
		}

		#endregion
	}
}
