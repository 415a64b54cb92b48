using System;
using Brimeto.Brasatec.Interfaces.Scanner;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Scanner
{
    /// <summary> Resolution (angular) class implements IScanResolution + IResolutionAngular interface, to set / query the Angular resolution. 
    /// Sets the values for current interval angle: IntervalInRadian, Maxium and Minimum Angular resolution.
    /// </summary>
    public class ResolutionAngular : IResolutionAngular
    {
        protected SphericalAngles _resolutionMin=null; // angular resolution (min.).
        protected SphericalAngles _resolutionMax=null; // angular resolution (max.).
        protected SphericalAngles _resolution=null; // angular resolution.

        /// <summary> Initializes a new instance of the <see cref="IResolutionAngular"/> class. </summary>
        /// <param name="resolutionMin">The angluar resolution min.</param>
        /// <param name="resolutionMax">The angluar resolution max.</param>
        public ResolutionAngular(SphericalAngles resolutionMin, SphericalAngles resolutionMax)
        {
            _resolutionMin = resolutionMin;
            _resolutionMax = resolutionMax;
            // Assigning through the property checks the starting step against the limits just
            // stored, so the two fields above must be set first. The initial step is the coarsest
            // allowed, ResolutionMax.
            IntervalInRadian = resolutionMax;
        }

        /// <summary> Initializes a new instance of the <see cref="IResolutionAngular"/> class. Creates a null instance. </summary>
        public ResolutionAngular()
        {
        }

        ///<summary>Get resolution type.</summary>
        public virtual ResolutionType ResolutionType
        {
            get { return ResolutionType.Angular; }
        }

        /// <summary>Gets or sets the step width in rad.</summary>
        /// <value>The angluar resolution.</value>
        /// <exception cref="System.ArgumentOutOfRangeException"></exception>
        public virtual SphericalAngles IntervalInRadian
        {
            get { return _resolution; }
            set
            {
                // Both bounds are compared through SphericalAngles.CompareTo, so what counts as
                // lower or greater is whatever ordering that type defines for a pair of angles.
                if (value.CompareTo(this.ResolutionMin) < 0) // value lower than ResolutionMin
                    throw new ArgumentOutOfRangeException("value", "Angular resolution lower than minimal value.");
                if (value.CompareTo(this.ResolutionMax) > 0) // value greater than ResolutionMax
                    throw new ArgumentOutOfRangeException("value", "Angular resolution greater than maximal value.");
                _resolution = value;
            }
        }

        /// <summary>Gets the step width in rad (minimum value).</summary>
        /// <value>The angluar resolution minimum.</value>
        public virtual SphericalAngles ResolutionMin
        {
            get { return _resolutionMin; }
        }

        /// <summary>Gets the step width in rad (maximum value).</summary>
        /// <value>The angluar resolution maximum.</value>
        public virtual SphericalAngles ResolutionMax
        {
            get { return _resolutionMax; }
        }
        #region IEquatable<IScanResolution> Members

        /// <summary>  Comparing al attrubites of other interface implementation. </summary>
        /// <param name="other">other interface of IScanResolution
        ///  </param>
        /// <returns>result of comparison</returns>
        public bool Equals(IScanResolution other)
        {
            // Any IResolutionAngular passes, including preset variants. A null other fails the
            // type test and returns false.
            if (other is IResolutionAngular == false)
                return false;
            SphericalAngles otherInterval = ((IResolutionAngular)other).IntervalInRadian;
            // Both the horizontal and the vertical angle must match within Double.Epsilon, which
            // in practice means an exact match. Min and max limits are not compared, so instances
            // with different ranges but the same step count as equal.
            if ((Math.Abs(this.IntervalInRadian.HorizontalAngle - otherInterval.HorizontalAngle) < Double.Epsilon) &&
                (Math.Abs(this.IntervalInRadian.VerticalAngle - otherInterval.VerticalAngle) < Double.Epsilon))
                return true;

            return false;
        }

        #endregion
    }
}
