using System;

namespace Brimeto.Oblerex.Geometry {
	/// <summary>
	/// A Bivector3D is a grade 2 element of the Geometric Algebra
	/// This class supports all operations on Bivectors and is used to represent directed areas and rotation planes.
	/// </summary>
	public struct BiVector3D : IVector3D
	{
		/// <summary>
		/// Component XY with respect of XYZ.
		/// </summary>
		public double f;
		/// <summary>
		/// Componend XZ with respect of XYZ.
		/// </summary>
		public double g;
		/// <summary>
		/// Componend YZ with respect of XYZ.
		/// </summary>
		public double h;


		/// <summary>
		/// Standard copy constructor.
		/// </summary>
		/// <param name="vector">The bivector to copy.</param>
		public BiVector3D(BiVector3D vector) : this(vector.f,vector.g,vector.h){}	

		/// <summary>
		/// Construct from a components.
		/// </summary>
		/// <param name="f">Component XY with respect of XYZ.</param>
		/// <param name="g">Componend XZ with respect of XYZ.</param>
		/// <param name="h">Componend YZ with respect of XYZ.</param>
		public BiVector3D(double f, double g, double h) {
			this.f = f;
			this.g = g;
			this.h = h;
		}
		
		/// <summary>
		/// Contstruct from an array with a size of at least three.
		/// </summary>
		/// <param name="values">Array of bivector components.</param>
		public BiVector3D(double[] values) : this(values[0],values[1],values[2]) {}

		/// <summary>
		/// Clones this object.
		/// </summary>
		/// <returns>A copy of this object.</returns>
		public BiVector3D Clone() {
			return new BiVector3D(f,g,h);
		}

		/// <summary>
		/// True if the vector is valid i.e. no NaNs, infinity or uninitialized values
		/// </summary>
		public bool IsValid {
			// Validity is delegated to the shared Vector3D check, so a bivector and a vector with
			// the same components are judged alike.
			get { return Vector3D.Valid(this); }
		}

		/// <summary>
		/// The zero bivector
		/// </summary>
		public static BiVector3D Zero {
			get { return new BiVector3D(0.0, 0.0, 0.0); }
		}

		/// <summary>
		/// An invalid instance of the class
		/// </summary>
		public static BiVector3D Invalid {
			get { return new BiVector3D(double.NaN, double.NaN, double.NaN); }
		}

		/// <summary>
		/// The dual Vector3D of the bivector.
		/// </summary>
		public Vector3D Dual {
			// The dual negates every component, so f, g and h map to -f, -g and -h; for example
			// (1, 2, 3) gives the vector (-1, -2, -3).
			get { return new Vector3D( -f,-g,-h); }
		}

		/// <summary>
		/// Standard compariosn method.
		/// </summary>
		/// <param name="comparison">Object to compare against.</param>
		/// <returns>True if all components are indetical.</returns>
		public override bool Equals(object comparison) {
			if (comparison is BiVector3D == false) {
				return false;
			}
			// The cast is reached only after the type test, so it cannot throw; component
			// comparison itself is left to Vector3D.Equals.
			return Vector3D.Equals(this, (BiVector3D)comparison);
		}

		/// <summary>
		/// Standard hash method.
		/// </summary>
		/// <returns>An integer hash value representing this bivector.</returns>
		public override int GetHashCode() {
			// Adding the boxed struct's base hash to the component hashes keeps equal components
			// giving equal hashes, since that base hash is derived from the same field values.
			return base.GetHashCode() + f.GetHashCode() + g.GetHashCode() + h.GetHashCode();
		}

		/// <summary>
		/// Returns the magnitude of the bivector
		/// </summary>
		public double Magnitude {
			get { return Vector3D.GetMagnitude(this); }
		}

		/// <summary>
		/// Returns the direction
		/// </summary>
		public BiVector3D Direction {
			// The direction is rebuilt from the component array returned by Vector3D.GetDirection,
			// so that array must hold at least three entries.
			get { return new BiVector3D(Vector3D.GetDirection(this)); }
		}

		/// <summary>
		/// Exponential of a bivector.  This has the same effect as the formula exp(0.5Av/Angle(v)*Angle)
		/// </summary>
		/// <returns>A spinor defining the current plane and normal rotation</returns>
		public Spinor3D GetRotation() {
			// The bivector is halved before the exponential because a spinor rotates by twice its
			// half-angle; a bivector of magnitude 0.2 therefore yields a rotation of 0.2 radians,
			// not 0.4.
			return Spinor3D.Exponential(0.5 * this);
		}


		#region operators

		/// <summary>
		/// Scalar multiplication operator
		/// </summary>
		/// <param name="lhs">Left hand side.</param>
		/// <param name="rhs">Right hand side.</param>
		/// <returns>Result of the mutiplication.</returns>
		public static BiVector3D operator *(Double lhs, BiVector3D rhs) {
			return new BiVector3D(lhs * rhs.f, lhs * rhs.g, lhs * rhs.h);
		}

		/// <summary>
		/// Scalar multiplication operator
		/// </summary>
		/// <param name="lhs">Left hand side.</param>
		/// <param name="rhs">Right hand side.</param>
		/// <returns>Result of the mutiplication.</returns>
		public static BiVector3D operator *(BiVector3D lhs, Double rhs) {
			return new BiVector3D(rhs * lhs.f, rhs * lhs.g, rhs * lhs.h);
		}

		/// <summary>
		/// Scalar division operator
		/// </summary>
		/// <param name="vector">Left hand side.</param>
		/// <param name="scalar">Right hand side.</param>
		/// <returns>Result of the division.</returns>
		public static BiVector3D operator /(BiVector3D vector, double scalar) {
			// Division multiplies by the reciprocal, so a zero scalar gives infinities or NaN
			// instead of an exception, and IsValid then reports false.
			double fTemp = 1.0 / scalar;
			return new BiVector3D(vector.f * fTemp, vector.g * fTemp, vector.h * fTemp);
		}

		/// <summary>
		/// Left contraction of a bivector with a Vector3D.
		/// </summary>
		/// <param name="lhs">Left hand side.</param>
		/// <param name="rhs">Right hand side.</param>
		/// <returns>Result of the left contraction.</returns>
		public static SpinorDual3D operator &(BiVector3D lhs, Vector3D rhs) {
			return new SpinorDual3D(Vector3D.OuterProduct(lhs, rhs), Vector3D.InnerProduct(lhs, rhs));
		}

		/// <summary>
		/// Left contraction of two bivectors.
		/// </summary>
		/// <param name="lhs">Left hand side.</param>
		/// <param name="rhs">Right hand side.</param>
		/// <returns>Result of the left contraction.</returns>
		public static Spinor3D operator &(BiVector3D lhs, BiVector3D rhs) {
			// The inner product of two bivectors is negated because the square of a unit bivector
			// is -1; the same sign rule appears in the scalar product operator below.
			return new Spinor3D(-Vector3D.InnerProduct(lhs, rhs), Vector3D.OuterProduct(lhs, rhs));
		}

		/// <summary>
		/// Left contraction of a bivector with a spinor.
		/// </summary>
		/// <param name="lhs">Left hand side.</param>
		/// <param name="rhs">Right hand side.</param>
		/// <returns>Result of the left contraction.</returns>
		public static Spinor3D operator &(BiVector3D lhs, Spinor3D rhs) {
			// The outer product array supplies the bivector part, which is then offset by this
			// bivector scaled by the spinor's scalar part.
			double[] temp = Vector3D.OuterProduct(lhs, rhs);
			return new Spinor3D(-Vector3D.InnerProduct(lhs, rhs),
								lhs.f * rhs.Scalar + temp[0],
								lhs.g * rhs.Scalar + temp[1],
								lhs.h * rhs.Scalar + temp[2]);
		}

		/// <summary>
		/// Inner product of two bivectors.
		/// </summary>
		/// <param name="lhs">Left hand side.</param>
		/// <param name="rhs">Right hand side.</param>
		/// <returns>Result of the Inner product.</returns>
		public static double operator *(BiVector3D lhs, BiVector3D rhs) {
			return - Vector3D.InnerProduct(lhs, rhs);
		}

		/// <summary>
		/// Outer product of two bivectors.
		/// </summary>
		/// <param name="lhs">Left hand side.</param>
		/// <param name="rhs">Right hand side.</param>
		/// <returns>Result of the Outer product.</returns>
		public static BiVector3D operator ^(BiVector3D lhs, BiVector3D rhs) {
			return new BiVector3D(Vector3D.OuterProduct(lhs, rhs));
		}

		/// <summary>
		/// Addition operator
		/// </summary>
		/// <param name="lhs">Left hand side.</param>
		/// <param name="rhs">Right hand side.</param>
		/// <returns>Result of the addition.</returns>
		public static BiVector3D operator +(BiVector3D lhs, BiVector3D rhs) {
			return new BiVector3D(lhs.f +rhs.f,lhs.g +rhs.g,lhs.h +rhs.h);
		}

		/// <summary>
		/// Subtraction operator
		/// </summary>
		/// <param name="lhs">Left hand side.</param>
		/// <param name="rhs">Right hand side.</param>
		/// <returns>Result of the subtraction.</returns>
		public static BiVector3D operator -(BiVector3D lhs, BiVector3D rhs) {
			return new BiVector3D(lhs.f -rhs.f,lhs.g -rhs.g,lhs.h -rhs.h);
		}

		/// <summary>
		/// Negation operator
		/// </summary>
		/// <param name="rhs">Right hand side.</param>
		/// <returns>Result of the negation.</returns>
		public static BiVector3D operator -(BiVector3D rhs) {
			return new BiVector3D(-rhs.f, -rhs.g, -rhs.h);
		}
		#endregion

		/// <returns>String representing bivektor.</returns>
		public override string ToString() {
			return String.Format("BiVector:{0}, {1}, {2}",f,g,h);
		}
		 /// <summary>
		 /// X, Y and Z expose f, g and h in that order so the bivector can be passed wherever
		 /// IVector3D components are read.
		 /// </summary>
		 public  double X
        {
            get { return f; }
        }

        public  double Y
        {
            get { return g;}
        }

        public  double Z
        {
            get { return h; }
        }

	}
}
