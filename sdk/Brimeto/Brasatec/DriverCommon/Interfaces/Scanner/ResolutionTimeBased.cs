using System;
using Brimeto.Brasatec.Interfaces.Scanner;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Scanner
{
    /// <summary> Resolution (time based) class implements IScanResolution + IResolutionTimeBased interface, to set / query the TimeBased Resolution. 
    ///  Sets the values for time limit.
    ///  </summary>
    public class ResolutionTimeBased : IResolutionTimeBased
    {
        /// <summary>
        /// By default every non-negative TimeSpan up to TimeSpan.MaxValue is accepted, including
        /// zero.
        /// </summary>
        private readonly TimeSpan _minTimeLimit = TimeSpan.Zero; // resolution time (min.).
        private readonly TimeSpan _maxTimeLimit = TimeSpan.MaxValue; // resolution time (max.).

        /// <summary>
        /// The starting zero is not checked against a custom minimum, so it may sit below
        /// TimeLimitMin until set.
        /// </summary>
        private TimeSpan _timeRes = TimeSpan.Zero; // resolution time.

        /// <summary> Initializes a new instance of the <see cref="IResolutionTimeBased"/> class. </summary>
        /// <param name="timeLimitMin">The time limit min.</param>
        /// <param name="timeLimitMax">The time limit max.</param>
        protected ResolutionTimeBased(TimeSpan timeLimitMin, TimeSpan timeLimitMax)
        {
            _minTimeLimit = timeLimitMin;
            _maxTimeLimit = timeLimitMax;
        }

        /// <summary> Initializes a new instance of the <see cref="IResolutionTimeBased"/> class. Creates a null instance. </summary>
        protected ResolutionTimeBased()
        {
        }

        /// <summary>
        /// Get resolution type
        /// </summary>
        public ResolutionType ResolutionType
        {
            get { return ResolutionType.TimeBased; }
        }

        /// <summary>Gets or sets the time limit.</summary>
        /// <value>The time limit.</value>
        /// <exception cref="System.ArgumentOutOfRangeException"></exception>
        public virtual TimeSpan TimeLimit
        {
            get { return _timeRes; }
            set
            {
                // The bounds are inclusive. For example, a limit of 0 to 10 minutes accepts
                // exactly 10 minutes but rejects 10 minutes and 1 tick.
                if (value < this.TimeLimitMin) // value lower than ResolutionMin
                    throw new ArgumentOutOfRangeException("value", "Lower than minimal value.");
                if (value > this.TimeLimitMax) // value greater than ResolutionMax
                    throw new ArgumentOutOfRangeException("value", "Greater than maximal value.");
                _timeRes = value;
            }
        }

        /// <summary>Gets the time limit (minimum value).</summary>
        /// <value>The time limit minimum.</value>
        public virtual TimeSpan TimeLimitMin
        {
            get { return _minTimeLimit; }
        }

        /// <summary>Gets the time limit (maximum value).</summary>
        /// <value>The time limit maximum.</value>
        public virtual TimeSpan TimeLimitMax
        {
            get { return _maxTimeLimit; }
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
            if ((other is IResolutionTimeBased) == false)
                return false;
            // TimeSpan equality is exact to the tick, so no tolerance is needed here. The limits
            // are not compared.
            return (this.TimeLimit == ((IResolutionTimeBased)other).TimeLimit);
        }

        #endregion
    }
}
