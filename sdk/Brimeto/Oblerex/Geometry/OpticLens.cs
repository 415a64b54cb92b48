namespace Brimeto.Oblerex.Geometry
{
	using System;

	/// <summary>
	/// Defines an immutable class for the geometry based on an optic lens.
	/// </summary>
	public partial class OpticLens
	{
		/// <summary>
		/// Tolerance for angular comparisons, at the scale of double precision.
		/// </summary>
		private const double AngularTolerance = 1e-12;
		// Class variables
		private LensType type;
		/// <summary>
		/// With the default constructor the type stays Unknown, so IsValid is false and both angle
		/// conversions return Invalid.
		/// </summary>
		private double[] lensDistortion = new double[]{0, 0, 0, 0, 0};
		private BiVector3D decenteringAngle = new BiVector3D(0, 0, 0);
		private double angularMagnification = 1;

		/// <summary>
		/// Enumeration for the type of optic lens specified in the intrinsic matrix.
		/// </summary>
		public enum LensType
		{
			/// <summary>
			/// The lens type is unknown or invalid.
			/// </summary>
			Unknown = 0,
			/// <summary>
			/// The lens is of the rectilinear projection type (perspective projection).
			/// </summary>
			Rectilinear = 1,
			/// <summary>
			/// The lens is of the f-theta type (pinhole angular projection).
			/// </summary>
			FTheta = 2
		};

		/// <summary>
		/// Constructor for a OpticLens.
		/// </summary>
		/// <param name="lensType">The type of lens (unknown if invalid).</param>
		/// <param name="lensDistortion">The distortion values of the lens.</param>
		/// <param name="decenteringAngle">The angular distortion of the lens.</param>
		/// <param name="angularMagnification">The magnification of the angles perceived by the lens.</param>
		/// <exception cref="ArgumentOutOfRangeException">The decentering angle for the Z axis isn't 0 or the lens distortion distortion array size is too small.</exception>
		public OpticLens(LensType lensType, double[] lensDistortion, BiVector3D decenteringAngle,
						 double angularMagnification)
		{
			// The decentering must lie in the image plane. The inverse iteration only corrects X
			// and Y, so a Z part could never be matched.
			if (decenteringAngle.Z != 0.0)
				throw new ArgumentOutOfRangeException("The decentering angle for the Z axis must be 0.");

			// ExitAngle reads the radial terms starting at index 3, so at least four values are
			// needed.
			if (lensDistortion.Length < 4)
				throw new ArgumentOutOfRangeException("The lens distortion parameters are too few.");

			type = lensType;
			// The array is kept as passed. The LensDistortion getter hands out a clone, so callers
			// can't change the lens through it.
			this.lensDistortion = lensDistortion;
			this.decenteringAngle = decenteringAngle;
			this.angularMagnification = angularMagnification;
		}

		/// <summary>
		/// Constructor for a OpticLens.
		/// </summary>
		public OpticLens()
		{
		}

		/// <summary>
		/// Determines if this object represents a valid lens type.
		/// </summary>
		/// <value>true if valid, otherwise false.</value>
		public bool IsValid
		{
			get
			{
				// An Unknown type is never valid, whatever the coefficients are.
				if (type != LensType.Unknown)
				{
					bool isNaN = false;
					for (int i = 0; !isNaN && i < lensDistortion.Length; i++)
						isNaN = Double.IsNaN(lensDistortion[i]);

					return (!isNaN && decenteringAngle.IsValid && !Double.IsNaN(angularMagnification));
				}
				return false;
			}
		}

		#region Properties

		/// <summary>
		/// Gets the lens type.
		/// </summary>
		/// <value>The type of lens (unknown if invalid).</value>
		public LensType Type
		{
			get { return type; }
		}

		/// <summary>
		/// Gets the angular magnification of the lens.
		/// </summary>
		/// <value>The angular magnification the angles.</value>
		public double AngularMagnification
		{
			get { return angularMagnification; }
		}

		/// <summary>
		/// Gets the distortion of the lens.
		/// </summary>
		/// <value>The elements of the distortion function.</value>
		public double[] LensDistortion
		{
			get { return (double[])lensDistortion.Clone(); }
		}

		/// <summary>
		/// Gets the decentering angle of the axis of the pinhole camera from the optical axis of the lens.
		/// </summary>
		/// <value>The angular distortion of the lens.</value>
		public BiVector3D DecenteringAngle
		{
			get { return this.decenteringAngle.Clone(); }
		}

		#endregion

		/// <summary>
		/// Gets the distorted angle of a vector at the specified object's angle.
		/// </summary>
		/// <param name="objectAngle">The object vectors angle.</param>
		/// <returns>The distorted angle.</returns>
		public BiVector3D ExitAngle(BiVector3D objectAngle)
		{
			String message;
			if (!IsValid || !objectAngle.IsValid)
			{
				return BiVector3D.Invalid;
			}

			double x = objectAngle.Magnitude;
			// x2 is the negated squared angle, so successive powers alternate in sign. For x =
			// 0.1: -0.01, then 0.0001.
			double x2 = -x * x;	// Avoid sqrt, especially square roots, trig functions, etc. when not needed.

			BiVector3D decenteringIncidenceAngle;
			if (objectAngle.Equals(BiVector3D.Zero))
			{
				decenteringIncidenceAngle = BiVector3D.Zero;
			}
			else
			{
				switch (type)
				{
					case LensType.Rectilinear:
						decenteringIncidenceAngle = angularMagnification * objectAngle;
						break;
					case LensType.FTheta:
						decenteringIncidenceAngle = angularMagnification * Math.Atan(x) * objectAngle.Direction;
						break;
					default:
						message = "The lens type is invalid for this operation.";
						throw new InvalidOperationException(message);
				}
			}

			double radialDistortion = 0;
			// Only the odd indices 3, 5, 7, ... are used, each times the next power of x2. With
			// five values only index 3 contributes: k3 * (-x^2).
			for (double power = x2, i = 3; i < lensDistortion.Length; power *= x2, i += 2)
				radialDistortion += lensDistortion[(int)i] * power;
			BiVector3D distortion = radialDistortion * objectAngle;

			BiVector3D decenteringError = 2 * x2 * decenteringAngle, griddleError;
			// The sandwich o & d & o of two bivectors should give a pure bivector. A scalar part
			// above double epsilon means the inputs were inconsistent.
			Spinor3D spinor = objectAngle & decenteringAngle & objectAngle;
			if (Math.Abs(spinor.Scalar) > 2.220446049250313e-16)
				throw new InvalidOperationException("Decentering angle math error.");
			griddleError = spinor.BiVector;

			return decenteringIncidenceAngle + distortion + decenteringError + griddleError;
		}

		/// <summary>
		/// Gets the vector angle of an object at the specified image's angle of a pinhole camera.
		/// </summary>
		/// <param name="imageAngle">The image vectors angle.</param>
		/// <returns>The object angle.</returns>
		public BiVector3D EntranceAngle(BiVector3D imageAngle)
		{
			double accumulate;		// Convergence limit of the iteration.

			if (!IsValid || !imageAngle.IsValid)
			{
				return BiVector3D.Invalid;
			}

			// If the angle is zero then there is no object angle.
			if (imageAngle.Equals(BiVector3D.Zero))
				return BiVector3D.Zero;

			// The first guess inverts only the magnification and projection and ignores
			// distortion. The loop refines it from there.
			BiVector3D exitAngle = imageAngle;
			double magnitude = exitAngle.Magnitude;
			BiVector3D axis = exitAngle.Direction;

			BiVector3D decenteringIncidenceAngle;
			if (type == LensType.Rectilinear)
			{
				decenteringIncidenceAngle = exitAngle / angularMagnification;
			}
			else
			{
				if (type != LensType.FTheta)
					throw new InvalidOperationException("The lens type is undefined.");

				// Near zero the direction is undefined, so the guess starts at the origin instead.
				if (magnitude <= 2.220446049250313e-16)
					decenteringIncidenceAngle = BiVector3D.Zero;
				else
					decenteringIncidenceAngle = Math.Tan(magnitude / angularMagnification) * axis;
			}

			// The square root of double epsilon, about 1.49e-8. It serves both as the Jacobian
			// step and as the relative stop tolerance.
			double convergence = Math.Sqrt(2.220446049250313e-16);

			// The stop threshold scales with the first guess. For |guess| = 0.5 it is about
			// 7.45e-9.
			accumulate = convergence * decenteringIncidenceAngle.Magnitude;
			// A Newton iteration with at most 25 steps. If it doesn't converge, the last estimate
			// is returned without any error.
			for (int iteration = 0; iteration < 25; iteration++)
			{
				double[,] matrix = this.InverseJacobian(decenteringIncidenceAngle, convergence);
				BiVector3D axialError = exitAngle - this.ExitAngle(decenteringIncidenceAngle);
				// Only the 2x2 block of the inverse Jacobian is applied, and Z is held at 0,
				// matching the planar decentering rule.
				BiVector3D griddleError = new BiVector3D(matrix[0, 0] * axialError.X + matrix[0, 1] * axialError.Y,
														 matrix[1, 0] * axialError.X + matrix[1, 1] * axialError.Y,
														 0);

				decenteringIncidenceAngle = decenteringIncidenceAngle + griddleError;
				if (griddleError.Magnitude < accumulate)
					break;
			}

			return decenteringIncidenceAngle;
		}

		/// <summary>
		/// Equals an optic lens's parameters.
		/// </summary>
		/// <param name="obj">The object to compare to.</param>
		/// <returns>true if they are equal; otherwise false.</returns>
		public override bool Equals(object obj)
		{
			// Anything that isn't an OpticLens, including null, compares unequal.
			OpticLens s = obj as OpticLens;

			// if s is null then this isn't an optic lens...
			if (s == null)
			{
				return false;
			}

			if (!this.decenteringAngle.Equals(s.decenteringAngle))
				return false;

			if (this.lensDistortion.Length != s.lensDistortion.Length)
				return false;

			for (int i = 0; i < this.lensDistortion.Length; i++)
				if (this.lensDistortion[i] != s.LensDistortion[i])
					return false;

			if (type != s.type)
				return false;

			if (angularMagnification != s.angularMagnification)
				return false;

			return true;
		}

		/// <summary>
		/// Creates a unique number associated with this vector.
		/// </summary>
		/// <returns>The hash-code of the current object.</returns>
		public override int GetHashCode()
		{
			// Built from field values only, so equal lenses hash alike; the distortion array's own
			// hash is by reference, so it is left out.
			return angularMagnification.GetHashCode() + decenteringAngle.GetHashCode() + type.GetHashCode();
		}
	}
}
