using System;
using Brimeto.Brasatec.Interfaces.Scanner;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Scanner
{
    /// <summary> Resolution (spatial) class implements IScanResolution + IResolutionSpatial interface, to set / query the Spatial resolution. 
    /// Sets the values for spatial resolution: Maxium and Minimum, interval value.
    /// </summary>
    public class ResolutionSpatial : IResolutionSpatial
    {
        /// <summary>
        /// ResolutionMin and ResolutionMax default to 0.0 for a parameterless instance. In that
        /// case only 0.0 passes the setter checks.
        /// </summary>
        private readonly double _min = 0.0; // spatial resolution (min.).
        private readonly double _max; // spatial resolution (max.).
        private double _res; // spatial resolution.

        /// <summary> Initializes a new instance of the <see cref="IResolutionSpatial"/> class. </summary>
        /// <param name="resolutionMin">The spatial resolution min.</param>
        /// <param name="resolutionMax">The spatial resolution max.</param>
        protected ResolutionSpatial(double resolutionMin, double resolutionMax)
        {
            _min = resolutionMin;
            _max = resolutionMax;
        }

        /// <summary> Initializes a new instance of the <see cref="IResolutionSpatial"/> class. Creates a null instance. </summary>
        protected ResolutionSpatial()
        {
        }

        /// <summary>
        /// Get resolution type
        /// </summary>
        public ResolutionType ResolutionType
        {
            get { return ResolutionType.Spatial; }
        }

        /// <summary>Gets or sets the spatial resolution in meter.</summary>
        /// <value>The spatial resolution.</value>
        /// <exception cref="System.ArgumentOutOfRangeException"></exception>
        public virtual double IntervalInMeter
        {
            get { return _res; }
            set
            {
                // The bounds are inclusive, so values equal to min or max are accepted. NaN fails
                // both comparisons and is stored as it is.
                if (value < this.ResolutionMin) // value lower than ResolutionMin
                    throw new ArgumentOutOfRangeException("value", "Lower than minimal value.");
                if (value > this.ResolutionMax) // value greater than ResolutionMax
                    throw new ArgumentOutOfRangeException("value", "Greater than maximal value.");
                _res = value;
            }
        }

        /// <summary>Gets the spatial resolution in meter (minimum value).</summary>
        /// <value>The spatial resolution minimum.</value>
        public virtual double ResolutionMin
        {
            get { return _min; }
        }

        /// <summary>Gets the spatial resolution in meter (maximum value).</summary>
        /// <value>The spatial resolution maximum.</value>
        public virtual double ResolutionMax
        {
            get { return _max; }
        }
        #region IEquatable<IScanResolution> Members

        /// <summary>  Comparing al attrubites of other interface implementation. </summary>
        /// <param name="other">other interface of IScanResolution
        ///  </param>
        /// <returns>result of comparison</returns>
        public bool Equals(IScanResolution other)
        {
            if (other == null)
                return false;
            if (other is IResolutionSpatial == false)
                return false;
            // The difference must be below Double.Epsilon, so this is effectively exact equality.
            // The limits are ignored.
            if (Math.Abs(this.IntervalInMeter - ((IResolutionSpatial)(other)).IntervalInMeter) < Double.Epsilon)
                return true;
            return false;
        }

        #endregion
    }
}
