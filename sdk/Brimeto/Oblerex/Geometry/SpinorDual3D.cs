using System;

namespace Brimeto.Oblerex.Geometry
{
    /// <summary>
    /// A dual spinor in 3-space geometric algebra.
    /// </summary>
    public class SpinorDual3D : IVector3D
    {
        /// <summary>
        /// The vector component.
        /// </summary>
        public double f, g, h;

        /// <summary>
        /// The trivector component.
        /// </summary>
        public double triVector;

        /// <summary>
        /// Initializes a new instance of the <see cref="SpinorDual3D"/> class.
        /// </summary>
        /// <param name="f">The x value of the vector component.</param>
        /// <param name="g">The y value of the vector component.</param>
        /// <param name="h">The z value of the vector component.</param>
        /// <param name="triVector">The trivector component.</param>
        public SpinorDual3D(double f, double g, double h, double triVector)
        {
            this.f = f;
            this.g = g;
            this.h = h;
            this.triVector = triVector;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SpinorDual3D"/> class.
        /// </summary>
        /// <param name="values">The vector component.</param>
        /// <param name="triVector">The trivector component.</param>
        public SpinorDual3D(double[] values, double triVector)
            : this(values[0], values[1], values[2], triVector)
        {
        }

        /// <summary>
        /// Gets the trivector component.
        /// </summary>
        /// <value>The trivector component.</value>
        public double TriVector
        {
            get { return triVector; }
        }

        /// <summary>
        /// Gets the vector component.
        /// </summary>
        /// <value>The vector component.</value>
        public Vector3D Vector
        {
            // A fresh Vector3D is built on each read, so changing the returned struct does not
            // change this spinor.
            get { return new Vector3D(f, g, h); }
        }

        /// <summary>
        /// Determines whether the specified <see cref="System.Object"/> is equal to this instance.
        /// </summary>
        /// <param name="comparison">The <see cref="System.Object"/> to compare with this instance.</param>
        /// <returns><c>true</c> if the specified <see cref="System.Object"/> is equal to this instance; otherwise, <c>false</c>.</returns>
        public override bool Equals(object comparison)
        {
            // Any object that is not a SpinorDual3D, including null, compares unequal before any
            // cast is attempted.
            if (!(comparison is SpinorDual3D))
            { return false; }
            // The vector part is compared through the IVector3D view with the shared per-component
            // tolerance, and the trivector is then compared with the same tolerance, so values
            // that differ by rounding still count as equal.
            return Vector3D.Equals(this, (IVector3D)comparison) && Geodetic.Math.DoubleComparer.Equals(triVector, ((SpinorDual3D)comparison).triVector, Geodetic.Math.DoubleComparer.SignificantDigits._13, 1e-12);
        }

        /// <summary>
        /// Returns a hash code for this instance.
        /// </summary>
        /// <returns>A hash code for this instance, suitable for use in hashing algorithms and data structures like a hash table. </returns>
        public override int GetHashCode()
        {
            // This sums the field hashes, but Equals is tolerant, so two instances that compare
            // equal may still hash differently and should not be relied on as dictionary keys.
            return f.GetHashCode() + g.GetHashCode() + h.GetHashCode() + triVector.GetHashCode();
        }

        /// <summary>
        /// The outer product of a dual spinor and a spinor.
        /// This yields a spinor
        /// </summary>
        /// <param name="lhs">The left-hand side.</param>
        /// <param name="rhs">The right-hand side.</param>
        /// <returns>SpinorDual3D.</returns>
        public static SpinorDual3D operator &(SpinorDual3D lhs, Spinor3D rhs)
        {
            // The outer product is taken in lhs-then-rhs order; swapping the arguments negates all
            // three terms.
            double[] works = Vector3D.OuterProduct(lhs, rhs);
            // The vector part mixes the spinor scalar, minus the trivector times the spinor
            // bivector, plus the outer product; the trivector part collects trivector times scalar
            // plus the inner product.
            return new SpinorDual3D(
                lhs.f * rhs.Scalar - lhs.TriVector * rhs.f + works[0],
                lhs.g * rhs.Scalar - lhs.TriVector * rhs.g + works[1],
                lhs.h * rhs.Scalar - lhs.TriVector * rhs.h + works[2],
                lhs.TriVector * rhs.Scalar + Vector3D.InnerProduct(lhs, rhs));
        }

        /// <summary>
        /// Returns a <see cref="System.String"/> that represents this instance.
        /// </summary>
        /// <returns>A <see cref="System.String"/> that represents this instance.</returns>
        public override string ToString()
        {
            // The vector part prints in the Vector3D format, followed by the trivector.
            return $"{Vector}, TriVector:{TriVector}";
        }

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
    }
}
