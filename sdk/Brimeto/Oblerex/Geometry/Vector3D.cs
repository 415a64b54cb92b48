using System;

namespace Brimeto.Oblerex.Geometry
{
    /// <summary>
    /// A 3D vector
    /// </summary>
    public partial struct Vector3D : IVector3D
    {
        /// <summary>
        /// The x component
        /// </summary>
        public double f;

        /// <summary>
        /// The y component
        /// </summary>
        public double g;

        /// <summary>
        /// The z component
        /// </summary>
        public double h;

        #region LegacyMath

        /// <summary>
        /// Takes the cross product of the first and second 3D vectors
        /// </summary>
        /// <param name="vector1">The first vector</param>
        /// <param name="vector2">The second vector</param>
        /// <returns>The cross product of the inputs</returns>
        public static Vector3D CrossProduct(ref Vector3D vector1, ref Vector3D vector2)
        {
            return new Vector3D(
                (vector1.g * vector2.h) - (vector1.h * vector2.g),
                (vector1.h * vector2.f) - (vector1.f * vector2.h),
                (vector1.f * vector2.g) - (vector1.g * vector2.f));
        }

        /// <summary>
        /// Takes the dot product of the first and second 3D vectors
        /// </summary>
        /// <param name="vector1">The first vector</param>
        /// <param name="vector2">The second vector</param>
        /// <returns>The dot product of the inputs</returns>
        public static double DotProduct(ref Vector3D vector1, ref Vector3D vector2)
        {
            return vector1.f * vector2.f + vector1.g * vector2.g + vector1.h * vector2.h;
        }

        /// <summary>
        /// Gets a value indicating whether this instance is a 3D vector.
        /// </summary>
        /// <value><c>true</c> if this instance is 3D; otherwise, <c>false</c>.</value>
        public bool Is3D

        {
            // Only true when all three components are non-NaN; a 2D value is held with NaN in the
            // z component.
            get { return !(double.IsNaN(f) || double.IsNaN(g)) && !double.IsNaN(h); }
        }

        /// <summary>
        /// Gets the values of the vector in a math package compatible container
        /// </summary>
        /// <value>The vector.</value>
        public Geodetic.Math.Vector Vector

        {
            get { return new Geodetic.Math.Vector(new[] { f, g, h }); }
        }

        /// <summary>
        /// Implements the unary - operator
        /// </summary>
        /// <param name="vector">The vector.</param>
        /// <returns>The result</returns>
        public static Vector3D operator -(Vector3D vector)
        {
            return new Vector3D(-vector.f, -vector.g, -vector.h);
        }

        /// <summary>
        /// Implements the binary - operator
        /// </summary>
        /// <param name="lhs">The left-hand side.</param>
        /// <param name="rhs">The right-hand side.</param>
        /// <returns>The result</returns>
        public static Vector3D operator -(Vector3D lhs, Vector3D rhs)
        {
            return new Vector3D(lhs.f - rhs.f, lhs.g - rhs.g, lhs.h - rhs.h);
        }

        /// <summary>
        /// Implements the + operator
        /// </summary>
        /// <param name="lhs">The left-hand side.</param>
        /// <param name="rhs">The right-hand side.</param>
        /// <returns>The result</returns>
        public static Vector3D operator +(Vector3D lhs, Vector3D rhs)
        {
            return new Vector3D(lhs.f + rhs.f, lhs.g + rhs.g, lhs.h + rhs.h);
        }

        /// <summary>
        /// Implements the * operator to perform a dot/inner product on 2 or 3D vector
        /// </summary>
        /// <param name="lhs">The left-hand side.</param>
        /// <param name="rhs">The right-hand side.</param>
        /// <returns>The dot/inner product of the vectors</returns>
        public static double operator *(Vector3D lhs, Vector3D rhs)
        {
            // When either side carries a NaN component the z terms are dropped and only x and y
            // are used, for example (1,2,NaN)*(3,4,5) gives 11.
            return lhs.Is3D && rhs.Is3D ? DotProduct(ref lhs, ref rhs) : (lhs.f * rhs.f + lhs.g * rhs.g);
        }

        /// <summary>
        /// Computes the cross product of the first and second 3D vectors and returns the result
        /// </summary>
        /// <param name="lhs">The first vector</param>
        /// <param name="rhs">The second vector</param>
        /// <returns>The cross product of the inputs</returns>
        public static Vector3D operator ^(Vector3D lhs, Vector3D rhs)
        {
            return CrossProduct(ref lhs, ref rhs);
        }

        /// <summary>
        /// Computes the matrix cross product of the left and right vectors.
        /// This is only relevant for cross covariance matrices
        /// </summary>
        /// <param name="lhs">The left-hand side.</param>
        /// <param name="rhs">The right-hand side.</param>
        /// <returns>The result matrix.</returns>
        public static Geodetic.Math.Matrix operator %(Vector3D lhs, Vector3D rhs)
        {
            // Forwards to the math package's % operator on the two vectors; it is meant for cross
            // covariance matrices.
            return lhs.Vector % rhs.Vector;
        }

        /// <summary>
        /// Implements the * operator which performs scalar multiplication on a scalar
        /// and 3D vector
        /// </summary>
        /// <param name="lhs">The scalar</param>
        /// <param name="rhs">The vector</param>
        /// <returns>A scaled version of the vector</returns>
        public static Vector3D operator *(double lhs, Vector3D rhs)
        {
            return new Vector3D(lhs * rhs.f, lhs * rhs.g, lhs * rhs.h);
        }

        /// <summary>
        /// Implements the * operator which performs scalar multiplication on a scalar
        /// and 3D vector
        /// </summary>
        /// <param name="lhs">The vector</param>
        /// <param name="rhs">The scalar</param>
        /// <returns>A scaled version of the vector</returns>
        public static Vector3D operator *(Vector3D lhs, double rhs)
        {
            return new Vector3D(lhs.f * rhs, lhs.g * rhs, lhs.h * rhs);
        }

        /// <summary>
        /// Returns an inverse scaled version of the 3D vector scaled by the scalar.
        /// Takes the inverse of the scalar and scales the vector by will. For example,
        /// A vector divided by 4.0 will be the same as the vector multiplied by 0.25
        /// </summary>
        /// <param name="vector">The vector.</param>
        /// <param name="scalar">The scalar.</param>
        /// <returns>A scaled version of the vector</returns>
        public static Vector3D operator /(Vector3D vector, double scalar)
        {
            // The reciprocal is computed once and reused for all three components; a zero scalar
            // gives infinities, or NaN in zero components.
            double scalar1 = 1.0 / scalar;
            return new Vector3D(vector.f * scalar1, vector.g * scalar1, vector.h * scalar1);
        }

        /// <summary>
        /// Perform a Rotor operation to convert one vector to another
        /// </summary>
        /// <param name="lhs">The left-hand side.</param>
        /// <param name="rhs">The right-hand side.</param>
        /// <returns>Spinor3D.</returns>
        public static Spinor3D operator &(Vector3D lhs, Vector3D rhs)
        {
            // The outer product is taken as rhs then lhs, the reverse of the operands, which sets
            // the sign of the bivector part of the spinor.
            return new Spinor3D(lhs * rhs, OuterProduct(rhs, lhs));
        }

        /// <summary>
        /// Gets the outer product of the left and right vectors
        /// This yields a SpinorDual3D
        /// </summary>
        /// <param name="lhs">The left-hand side.</param>
        /// <param name="rhs">The right-hand side.</param>
        /// <returns>This yields a SpinorDual3D.</returns>
        public static SpinorDual3D operator &(Vector3D lhs, BiVector3D rhs)
        {
            // The outer product becomes the vector part of the dual spinor and the inner product
            // becomes its trivector.
            return new SpinorDual3D(OuterProduct(lhs, rhs), InnerProduct(lhs, rhs));
        }

        /// <summary>
        /// Gets the outer product of the left and right vectors
        /// This yields a SpinorDual3D
        /// </summary>
        /// <param name="lhs">The left-hand side.</param>
        /// <param name="rhs">The right-hand side.</param>
        /// <returns>SpinorDual3D.</returns>
        public static SpinorDual3D operator &(Vector3D lhs, Spinor3D rhs)
        {
            // The vector part adds the vector scaled by the spinor scalar to the outer product;
            // the trivector holds only the inner product.
            double[] works = OuterProduct(lhs, rhs);
            return new SpinorDual3D(
                lhs.f * rhs.scalar + works[0],
                lhs.g * rhs.scalar + works[1],
                lhs.h * rhs.scalar + works[2],
                InnerProduct(lhs, rhs));
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Vector3D"/> struct.
        /// </summary>
        /// <param name="values">The values.</param>
        public Vector3D(double[] values)
            : this(values[0], values[1], values[2])
        {
        }

        #endregion LegacyMath

        #region NewMath

        /// <summary>
        /// Gets the x.
        /// </summary>
        /// <value>The x.</value>
        public double X

        {
            get { return f; }
        }

        /// <summary>
        /// Gets the y.
        /// </summary>
        /// <value>The y.</value>
        public double Y

        {
            get { return g; }
        }

        /// <summary>
        /// Gets the z.
        /// </summary>
        /// <value>The z.</value>
        public double Z

        {
            get { return h; }
        }

        /// <summary>
        /// Gets a value indicating whether this instance is valid.
        /// </summary>
        /// <value><c>true</c> if this instance is valid; otherwise, <c>false</c>.</value>
        public bool IsValid

        {
            get { return Valid(this); }
        }

        /// <summary>
        /// Gets the magnitude.
        /// </summary>
        /// <value>The magnitude.</value>
        public double Magnitude

        {
            get { return GetMagnitude(this); }
        }

        /// <summary>
        /// Gets the direction.
        /// </summary>
        /// <value>The direction.</value>
        public Vector3D Direction

        {
            get { return new Vector3D(GetDirection(this)); }
        }

        /// <summary>
        /// Returns the vector as a BiVector3D.
        /// This is only 'legal' for vectors representing a normal
        /// </summary>
        /// <value>The dual.</value>
        public BiVector3D Dual

        {
            // The components are copied unchanged into a BiVector3D, which is only meaningful when
            // this vector is a normal.
            get { return new BiVector3D(f, g, h); }
        }

        /// <summary>
        /// Determines whether the specified <see cref="System.Object"/> is equal to this instance.
        /// </summary>
        /// <param name="comparison">The <see cref="System.Object"/> to compare with this instance.</param>
        /// <returns><c>true</c> if the specified <see cref="System.Object"/> is equal to this instance; otherwise, <c>false</c>.</returns>
        public override bool Equals(object comparison)
        {
            // A boxed Vector3D is required, and the comparison is then done component by component
            // with a tolerance rather than exactly.
            return comparison is Vector3D && Equals((IVector3D)this, (IVector3D)comparison);
        }

        /// <summary>
        /// Returns a hash code for this instance.
        /// </summary>
        /// <returns>A hash code for this instance, suitable for use in hashing algorithms and data structures like a hash table. </returns>
        public override int GetHashCode()
        {
            // Like the dual spinor, this hash is exact while Equals is tolerant, so vectors that
            // are nearly equal can still land in different hash buckets.
            return base.GetHashCode() + f.GetHashCode() + g.GetHashCode() + h.GetHashCode();
        }

        /// <summary>
        /// Gets the angle taken between 2 direction vectors.
        /// The result is a bi-vector
        /// </summary>
        /// <param name="fromVec">From vec.</param>
        /// <param name="intoVec">Into vec.</param>
        /// <returns>BiVector3D.</returns>
        public static BiVector3D AngleBetween(Vector3D fromVec, Vector3D intoVec)
        {
            // Both inputs are normalised first, so only their directions matter; a zero or NaN
            // input gives a NaN direction and leads to a NaN result.
            Vector3D fromVecDir = fromVec.Direction;
            Vector3D intoVecDir = intoVec.Direction;
            double dot = fromVecDir * intoVecDir;
            Vector3D cross = fromVecDir ^ intoVecDir;
            double mag = cross.Magnitude;
            // Parallel, same-direction inputs give a zero cross product with no defined axis, so
            // the zero bivector is returned. Opposite directions do not match this test and fall
            // through with an undefined axis.
            if (Math.Abs(mag) < 2.220446049250313e-16 && Math.Abs(dot - 1.0) < 2.220446049250313e-16)
            { return BiVector3D.Zero; }
            // Atan2 of the sine and cosine keeps good precision over the whole range from 0 to pi;
            // for perpendicular unit vectors mag is 1 and dot is 0, which gives pi/2.
            double angle = Math.Atan2(mag, dot);
            BiVector3D fromVecDual = cross.Dual;
            BiVector3D axis = fromVecDual.Direction;
            // The result is the unit rotation axis, as a bivector, scaled by the angle in radians.
            return angle * axis;
        }

        /// <summary>
        /// Returns a <see cref="System.String" /> that represents this instance.
        /// </summary>
        /// <returns>A <see cref="System.String"/> that represents this instance.</returns>
        public override string ToString()
        {
            return $"Vector:{f}, {g}, {h}";
        }

        /// <summary>
        /// Gets a value indicating whether [this vector is valid].
        /// </summary>
        /// <param name="vector">The vector.</param>
        /// <returns><c>true</c> if [this vector is valid]; otherwise, <c>false</c>.</returns>
        public static bool Valid(IVector3D vector)
        {
            // Any single NaN component makes the vector invalid, and infinities still count as
            // valid.
            return !(double.IsNaN(vector.X) || (double.IsNaN(vector.Y) || double.IsNaN(vector.Z)));
        }
        /// <summary>
        /// Determines whether this vector equals the specified comparison.
        /// </summary>
        /// <param name="vec1">The first vector.</param>
        /// <param name="vec2">The second vector.</param>
        /// <returns><c>true</c> if the 2 vectors are equal; otherwise, <c>false</c>.</returns>
        public static bool Equals(IVector3D vec1, IVector3D vec2)
        {
            // Each axis is checked to 13 significant digits or an absolute difference of 1e-12, so
            // small rounding differences do not break equality.
            return Geodetic.Math.DoubleComparer.Equals(vec1.X, vec2.X, Geodetic.Math.DoubleComparer.SignificantDigits._13, 1e-12) &&
                   Geodetic.Math.DoubleComparer.Equals(vec1.Y, vec2.Y, Geodetic.Math.DoubleComparer.SignificantDigits._13, 1e-12) &&
                   Geodetic.Math.DoubleComparer.Equals(vec1.Z, vec2.Z, Geodetic.Math.DoubleComparer.SignificantDigits._13, 1e-12);
        }

        /// <summary>
        /// Gets the zero vector
        /// </summary>
        /// <value>The zero vector</value>
        public static Vector3D Zero
        {
            get { return new Vector3D(0.0, 0.0, 0.0); }
        }

        /// <summary>
        /// Gets an invalid vector (all NaN's)
        /// </summary>
        /// <value>The invalid vector</value>
        public static Vector3D Invalid
        {
            get { return new Vector3D(double.NaN, double.NaN, double.NaN); }
        }

        /// <summary>
        /// Takes the inner product of vector1 and vector2
        /// </summary>
        /// <param name="vector1">The vector1 vector.</param>
        /// <param name="vector2">The vector2 vector.</param>
        /// <returns>The inner product of vector1 and vector2</returns>
        public static double InnerProduct(IVector3D vector1, IVector3D vector2)
        {
            return vector1.X * vector2.X + vector1.Y * vector2.Y + vector1.Z * vector2.Z;
        }

        /// <summary>
        /// Takes the outer product of vector1 and vector2 and
        /// returns the result
        /// </summary>
        /// <param name="vector1">The vector1 vector.</param>
        /// <param name="vector2">The vector2 vector.</param>
        /// <returns>The outer product of vector1 and vector2</returns>
        public static double[] OuterProduct(IVector3D vector1, IVector3D vector2)
        {
            // The components follow the Z*Y minus Y*Z pattern, which is the negative of the usual
            // cross product, so OuterProduct(a,b) equals b^a.
            return new[]
            {
                vector1.Z * vector2.Y - vector1.Y * vector2.Z,
                vector1.X * vector2.Z - vector1.Z * vector2.X,
                vector1.Y * vector2.X - vector1.X * vector2.Y
            };
        }

        /// <summary>
        /// Gets the magnitude
        /// </summary>
        /// <param name="vector">The vector</param>
        /// <returns>The magnitude</returns>
        public static double GetMagnitude(IVector3D vector)
        {
            return Math.Sqrt(InnerProduct(vector, vector));
        }

        /// <summary>
        /// Returns the direction (i.e. unit) vector from a given vector
        /// </summary>
        /// <param name="vector">The input vector</param>
        /// <returns>The unit vector</returns>
        public static double[] GetDirection(IVector3D vector)
        {
            double recipMode = 1.0;
            double mode = GetMagnitude(vector);
            // Magnitudes that are NaN, zero or subnormal count as having no direction, and the
            // caller gets all-NaN components instead of infinities.
            if (!double.IsNaN(mode) && mode > double.Epsilon)
            { recipMode = 1.0 / mode; }
            else
            { return new[] { double.NaN, double.NaN, double.NaN }; }

            // For example (3,0,4) has magnitude 5 and gives (0.6, 0, 0.8).
            return new[] { recipMode * vector.X, recipMode * vector.Y, recipMode * vector.Z };
        }

        #endregion NewMath
    }
}
