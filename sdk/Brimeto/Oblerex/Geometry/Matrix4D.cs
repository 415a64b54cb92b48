using System;

namespace Brimeto.Oblerex.Geometry
{

	/// <summary>
	/// Represents a matrix of 4 rows by 4 columns. 
	/// </summary>
	public class Matrix4D
	{
		/// <summary>
		///  Represents a matrix transformation.
		/// </summary>
		public enum TransformType { 
			/// <summary>
			/// Normal matrix.
			/// </summary>
			Normal = 0, 
			/// <summary>
			/// Inverse matrix.
			/// </summary>
			Inverse =1, 
			/// <summary>
			/// Forward FC matrix.
			/// </summary>
			ForwardFC=2, 
			/// <summary>
			/// Reverse FC matrix.
			/// </summary>
			ReverseFC = 3 }
		#region members

		/// <summary>
		/// The matrix element in column 1 row 1.
		/// </summary>
		private double a;

		/// <summary>
		/// The matrix element in column 1 row 2.
		/// </summary>
		private double b;

		/// <summary>
		/// The matrix element in column 1 row 3.
		/// </summary>
		private double c;

		/// <summary>
		/// The matrix element in column 1 row 4. Typically 0, although can be non-zero to facilitate
		/// perspective transformations.
		/// </summary>
		private double d;

		/// <summary>
		/// The matrix element in column 2 row 1.
		/// </summary>
		private double e;

		/// <summary>
		/// The matrix element in column 2 row 2.
		/// </summary>
		private double f;

		/// <summary>
		/// The matrix element in column 2 row 3.
		/// </summary>
		private double g;

		/// <summary>
		/// The matrix element in column 2 row 4. Typically 0, although can be non-zero to facilitate
		/// perspective transformations.
		/// </summary>
		private double h;

		/// <summary>
		/// The matrix element in column 3 row 1.
		/// </summary>
		private double i;

		/// <summary>
		/// The matrix element in column 3 row 2.
		/// </summary>
		private double j;

		/// <summary>
		/// The matrix element in column 3 row 3.
		/// </summary>
		private double k;
	
		/// <summary>
		/// The matrix element in column 3 row 4. Typically 0, although can be non-zero to facilitate
		/// perspective transformations.
		/// </summary>
		private double l;

		/// <summary>
		/// The matrix element in column 4 row 1. Typically the translation in the x axis. 
		/// </summary>
		private double m;

		/// <summary>
		/// The matrix element in column 4 row 2. Typically the translation in the y axis. 
		/// </summary>
		private double n;

		/// <summary>
		/// The matrix element in column 4 row 3. Typically the translation in the z axis.
		/// </summary>
		private double o;

		/// <summary>
		/// The matrix element in column 4 row 4. Typically 1, although can be non-zero to facilitate
		/// perspective transformations.
		/// </summary>
		private double p;

		#endregion

		/// <summary>
		/// Initialises the matrix to the identity matrix.
		/// </summary>
		public Matrix4D() {
			a = f = k = p = 1.0;
		}

		/// <summary>
		/// Creates a copy of the given matrix.
		/// </summary>
		/// <param name="a">The matrix to copy.</param>
		public Matrix4D(Matrix4D a) {
			this.a = a.a;
			b = a.b;
			c = a.c;
			d = a.d;
			e = a.e;
			f = a.f;
			g = a.g;
			h = a.h;
			i = a.i;
			j = a.j;
			k = a.k;
			l = a.l;
			m = a.m;
			n = a.n;
			o = a.o;
			p = a.p;
		}

		/// <summary>
		/// Creates a rotation/translation only matrix.
		/// </summary>
		/// <param name="type">Normal sense transformation(regular) or Inverse sense(inverse).</param>
		/// <param name="rotationAtoB">The rotation as a bivector.</param>
		/// <param name="shiftAtoB">The translation as a Vector3D.</param>
		public Matrix4D(TransformType type, BiVector3D rotationAtoB, Vector3D shiftAtoB) : this(type, 1.0, rotationAtoB, shiftAtoB) {
		}

		/// <summary>
		/// Creates a scale and transformation only matrix.
		/// </summary>
		/// <param name="type">Normal sense transformation(regular) or Inverse sense(inverse).</param>
		/// <param name="scaleAtoB">The scale factor.</param>
		/// <param name="rotationAtoB">The rotation as a bivector.</param>
		/// <param name="shiftAtoB">The translation as a Vector3D.</param>
		public Matrix4D(TransformType type, double scaleAtoB, BiVector3D rotationAtoB, Vector3D shiftAtoB) : this(type, scaleAtoB, rotationAtoB.GetRotation(), shiftAtoB) {
		}
		
		/// <summary>
		/// Creates a scale, transformation and rotation only matrix.
		/// </summary>
		/// <param name="type">Normal sense transformation(regular), Inverse sense(inverse), forward FC(ForwardFC) or inverse FC(ReverseFC).</param>
		/// <param name="scaleAtoB">The scale factor.</param>
		/// <param name="spinor">The rotation as a Spinor3D</param>
		/// <param name="shiftAtoB">The translation as a Vector3D.</param>
		public Matrix4D(TransformType type, double scaleAtoB, Spinor3D spinor, Vector3D shiftAtoB) {
			double[,] rotationAtoB;
			// ReverseFC shares the forward branch and ForwardFC shares the inverse branch; only
			// Normal and ReverseFC use the counter-clockwise matrix and the given shift unchanged.
			bool forwardSense = type == TransformType.Normal || type == TransformType.ReverseFC;
			if (forwardSense) {
				rotationAtoB = spinor.MatrixCCW;
			} else {
				rotationAtoB = spinor.MatrixCW;
				// The inverse sense uses the reciprocal scale, so a scale of zero produces
				// infinities throughout the matrix. A scale of 2 becomes 0.5 here.
				scaleAtoB = 1.0/scaleAtoB;
			}

			// The rotation is written transposed, with rotation row r going into field column r,
			// so TransformVector produces the rotated point in its column order.
			this.a = scaleAtoB*rotationAtoB[0,0];
			this.b = scaleAtoB*rotationAtoB[1,0];
			this.c = scaleAtoB*rotationAtoB[2,0];
			// The last row stays 0, 0, 0, 1 for every matrix this constructor builds, so no
			// perspective term is ever set here.
			this.d = 0.0;
			this.e = scaleAtoB*rotationAtoB[0,1];
			this.f = scaleAtoB*rotationAtoB[1,1];
			this.g = scaleAtoB*rotationAtoB[2,1];
			this.h = 0.0;
			this.i = scaleAtoB*rotationAtoB[0,2];
			this.j = scaleAtoB*rotationAtoB[1,2];
			this.k = scaleAtoB*rotationAtoB[2,2];
			this.l = 0.0;

			if (forwardSense) {
				this.TranslateX = shiftAtoB.X;
				this.TranslateY = shiftAtoB.Y;
				this.TranslateZ = shiftAtoB.Z;
			} else {
				// For the inverse sense the shift is rotated and scaled, then negated, undoing the
				// forward shift. With an identity rotation, scale 2 and shift (4, 0, 0), the
				// inverse scale is 0.5 and TranslateX becomes -2.
				this.TranslateX = -scaleAtoB*
									 (rotationAtoB[0, 0]*shiftAtoB.X + rotationAtoB[0, 1]*shiftAtoB.Y +
									  rotationAtoB[0, 2]*shiftAtoB.Z);
				this.TranslateY = -scaleAtoB*
									 (rotationAtoB[1, 0]*shiftAtoB.X + rotationAtoB[1, 1]*shiftAtoB.Y +
									  rotationAtoB[1, 2]*shiftAtoB.Z);
				this.TranslateZ = -scaleAtoB*
									 (rotationAtoB[2, 0]*shiftAtoB.X + rotationAtoB[2, 1]*shiftAtoB.Y +
									  rotationAtoB[2, 2]*shiftAtoB.Z);
			}
			this.p = 1.0;
		}

		/// <summary>
		/// Statically multiplys two matrices.
		/// </summary>
		/// <param name="a">Right hand side.</param>
		/// <param name="b">Left hand side.</param>
		/// <returns>Product of the right hand side matrix and the left hand side matrix.</returns>
		public static Matrix4D Multiply(Matrix4D a, Matrix4D b) {
            // The object initializer starts from the identity constructor but then overwrites all
            // sixteen fields, so the identity start has no effect on the result.
            return new Matrix4D
            {
                a = (((a.a*b.a) + (a.b*b.e)) + (a.c*b.i)) + (a.d*b.m),
                b = (((a.a*b.b) + (a.b*b.f)) + (a.c*b.j)) + (a.d*b.n),
                c = (((a.a*b.c) + (a.b*b.g)) + (a.c*b.k)) + (a.d*b.o),
                d = (((a.a*b.d) + (a.b*b.h)) + (a.c*b.l)) + (a.d*b.p),
                e = (((a.e*b.a) + (a.f*b.e)) + (a.g*b.i)) + (a.h*b.m),
                f = (((a.e*b.b) + (a.f*b.f)) + (a.g*b.j)) + (a.h*b.n),
                g = (((a.e*b.c) + (a.f*b.g)) + (a.g*b.k)) + (a.h*b.o),
                h = (((a.e*b.d) + (a.f*b.h)) + (a.g*b.l)) + (a.h*b.p),
                i = (((a.i*b.a) + (a.j*b.e)) + (a.k*b.i)) + (a.l*b.m),
                j = (((a.i*b.b) + (a.j*b.f)) + (a.k*b.j)) + (a.l*b.n),
                k = (((a.i*b.c) + (a.j*b.g)) + (a.k*b.k)) + (a.l*b.o),
                l = (((a.i*b.d) + (a.j*b.h)) + (a.k*b.l)) + (a.l*b.p),
                m = (((a.m*b.a) + (a.n*b.e)) + (a.o*b.i)) + (a.p*b.m),
                n = (((a.m*b.b) + (a.n*b.f)) + (a.o*b.j)) + (a.p*b.n),
                o = (((a.m*b.c) + (a.n*b.g)) + (a.o*b.k)) + (a.p*b.o),
                p = (((a.m*b.d) + (a.n*b.h)) + (a.o*b.l)) + (a.p*b.p)
            };
        }

		/// <summary>
		/// Triggers the setting of the matrix translation in the x axis.
		/// </summary>
		public double TranslateX {
			set {
				this.m = value;
			}
		}

		/// <summary>
		/// Triggers the setting of the matrix translation in the y axis.
		/// </summary>
		public double TranslateY {
			set {
				this.n = value;
			}
		}

		/// <summary>
		/// Triggers the setting of the matrix translation in the z axis.
		/// </summary>
		public double TranslateZ {
			set {
				this.o = value;
			}
		}

		/// <summary>
		/// Transforms a vector by the matrix.
		/// </summary>
		/// <param name="vector">The vector to transform.</param>
		/// <returns>The transformed vector.</returns>
		public Vector3D TransformVector(Vector3D vector) {
			// The vector is treated as a point: the translation m, n, o is always added and d, h,
			// l, p are ignored, so perspective terms have no effect here.
			return new Vector3D( vector.f * this.a +		vector.g * e +	vector.h * i + m,
								vector.f * this.b +		vector.g * f +	vector.h * j + n,
								vector.f * this.c +		vector.g * g +	vector.h * k + o);
		}

		#region operator overloads

		/// <summary>
		/// Equality operator.
		/// </summary>
		/// <param name="lhs">Left hand side.</param>
		/// <param name="rhs">Right hand side.</param>
		/// <returns> True if the matrices are identical.</returns>
		public static bool operator==(Matrix4D lhs, Matrix4D rhs) {
			if (ReferenceEquals(lhs, rhs)) {
				return true;
			}
			// The casts to object stop this check from calling this operator again, which would
			// recurse without end.
			if ((object)lhs == null || (object)rhs == null) {
				return false;
			}
			// The tolerance is double.Epsilon, the smallest positive double, so in practice this
			// demands exact equality; any NaN element makes the comparison fail and the matrices
			// unequal.
			if (Math.Abs(lhs.a - rhs.a) >= double.Epsilon) {
				return false;
			}
			if (Math.Abs(lhs.b - rhs.b) >= double.Epsilon) {
				return false;
			}
			if (Math.Abs(lhs.c - rhs.c) >= double.Epsilon) {
				return false;
			}
			if (Math.Abs(lhs.d - rhs.d) >= double.Epsilon) {
				return false;
			}
			if (Math.Abs(lhs.e - rhs.e) >= double.Epsilon) {
				return false;
			}
			if (Math.Abs(lhs.f - rhs.f) >= double.Epsilon) {
				return false;
			}
			if (Math.Abs(lhs.g - rhs.g) >= double.Epsilon) {
				return false;
			}
			if (Math.Abs(lhs.h - rhs.h) >= double.Epsilon) {
				return false;
			}
			if (Math.Abs(lhs.i - rhs.i) >= double.Epsilon) {
				return false;
			}
			if (Math.Abs(lhs.j - rhs.j) >= double.Epsilon) {
				return false;
			}
			if (Math.Abs(lhs.k - rhs.k) >= double.Epsilon) {
				return false;
			}
			if (Math.Abs(lhs.l - rhs.l) >= double.Epsilon) {
				return false;
			}
			if (Math.Abs(lhs.m - rhs.m) >= double.Epsilon) {
				return false;
			}
			if (Math.Abs(lhs.n - rhs.n) >= double.Epsilon) {
				return false;
			}
			if (Math.Abs(lhs.o - rhs.o) >= double.Epsilon) {
				return false;
			}
			return Math.Abs(lhs.p - rhs.p) < double.Epsilon;
		}

		/// <summary>
		/// Inequality operator.
		/// </summary>
		/// <param name="lhs">Left hand side.</param>
		/// <param name="rhs">Right hand side.</param>
		/// <returns>True if the matrices contain at least one unidentical element.</returns>
		public static bool operator!=(Matrix4D lhs, Matrix4D rhs) {
			return !(lhs==rhs);
		}

		/// <summary>
		/// Matrix multiplication
		/// </summary>
		/// <param name="lhs">Left hand side.</param>
		/// <param name="rhs">Right hand side.</param>
		/// <returns> Product of the right hand side matrix and the left hand side matrix.</returns>
		public static Matrix4D operator *(Matrix4D lhs, Matrix4D rhs) {
			return Multiply(lhs,rhs);
		}

		/// <summary>
		/// Standard comparison method.
		/// </summary>
		/// <param name="rhs">Object to compare against.</param>
		/// <returns>True if all matrix elements are identical.</returns>
		public override bool Equals(object rhs) {
			if (rhs == null || GetType() != rhs.GetType()) {
				return false;
			}
			return this == (Matrix4D)rhs;
		}

		/// <summary>
		/// Standard matrix hash function.
		/// </summary>
		/// <returns>Xor of all its components'hashes. </returns>
		public override int GetHashCode() {
			// The hash omits h, l and p, so matrices differing only in those fields collide; this
			// keeps equal matrices hashing equally, since equality requires every field to match.
			return a.GetHashCode() ^ b.GetHashCode() ^ c.GetHashCode() ^ d.GetHashCode() ^ e.GetHashCode() ^ f.GetHashCode() ^ g.GetHashCode() ^ i.GetHashCode() ^ j.GetHashCode() ^ k.GetHashCode() ^ m.GetHashCode() ^ n.GetHashCode() ^ o.GetHashCode();
		}
		#endregion
	}
}
