using System;
using Brimeto.Brasatec.Interfaces.Scanner;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Scanner
{
    /// <summary> Resolution (speed) class implements IScanResolution + IResolutionSpeed interface, to set / query the Speed resolution. 
    /// Sets the values for seed (frequency, unit kHz) and vertical speed (units mm/s).
    /// </summary>
    public class ResolutionSpeed : IResolutionSpeed
    {
        /// <summary>
        /// These initializers apply only to the parameterless constructor. The other constructor
        /// overwrites all four limits, and _minVSp then defaults to 0.
        /// </summary>
        private readonly double _minFreq = 0; // frequence (min.).
        private readonly double _maxFreq = 100.0; // frequence (max.).

        private readonly double _minVSp; // vertical speed (min.).
        private readonly double _maxVSp = 100.0; // vertical speed (max.).

        /// <summary>
        /// The starting values 1.0 kHz and 0.1 mm/s are never checked against limits passed to the
        /// constructor. They can therefore lie outside the range until the first set.
        /// </summary>
        private double _freqRes = 1.0; // frequence.
        private double _vspRes = 0.1; // vertical speed.

        /// <summary> Initializes a new instance of the <see cref="IResolutionSpeed"/> class. </summary>
        /// <param name="frequencyMin">The frequency speed min.</param>
        /// <param name="frequencyMax">The frequency speed max.</param>
        /// <param name="vspeedMin">The vertical speed min.</param>
        /// <param name="vspeedMax">The vertical speed max.</param>
        protected ResolutionSpeed(double frequencyMin, double frequencyMax, double vspeedMin, double vspeedMax)
        {
            _minFreq = frequencyMin;
            _maxFreq = frequencyMax;
            // Nothing checks that min is at most max. If min is greater, every later set throws.
            _maxVSp = vspeedMax;
            _minVSp = vspeedMin;
        }

        /// <summary> Initializes a new instance of the <see cref="IResolutionSpeed"/> class. Creates a null instance. </summary>
        protected ResolutionSpeed()
        {
        }

        /// <summary>
        /// Get resolution type
        /// </summary>
        public virtual ResolutionType ResolutionType
        {
            get { return ResolutionType.Speed; }
        }

        /// <summary>Gets or sets the resolution in kHz.</summary>
        /// <value>The frequency.</value>
        /// <exception cref="System.ArgumentOutOfRangeException"></exception>
        public virtual double Frequency
        {
            get { return _freqRes; }
            set
            {
                // The bounds are inclusive. NaN passes both checks and is stored.
                if (value < this.FrequencyMin) // value lower than ResolutionMin
                    throw new ArgumentOutOfRangeException("value", "Lower than minimal value.");
                if (value > this.FrequencyMax) // value greater than ResolutionMax
                    throw new ArgumentOutOfRangeException("value", "Greater than maximal value.");
                _freqRes = value;
            }
        }

        /// <summary>Gets the resolution in kHz (minimum value).</summary>
        /// <value>The frequency minimum.</value>
        public virtual double FrequencyMin
        {
            get { return _minFreq; }
        }

        /// <summary>Gets the resolution in kHz (maximum value).</summary>
        /// <value>The frequency maximum.</value>
        public virtual double FrequencyMax
        {
            get { return _maxFreq; }
        }

        /// <summary>Gets or sets the resolution in mm/s.</summary>
        /// <value>The vertical speed.</value>
        /// <exception cref="System.ArgumentOutOfRangeException"></exception>
        public virtual double VerticalSpeed
        {
            get { return _vspRes; }
            set
            {
                if (value < this.VerticalSpeedMin) // value lower than ResolutionMin
                    throw new ArgumentOutOfRangeException("value", "Lower than minimal value.");
                if (value > this.VerticalSpeedMax) // value greater than ResolutionMax
                    throw new ArgumentOutOfRangeException("value", "Greater than maximal value.");
                _vspRes = value;
            }
        }

        /// <summary>Gets the resolution in mm/s (minimum value).</summary>
        /// <value>The vertical speed minimum.</value>
        public virtual double VerticalSpeedMin
        {
            get { return _minVSp; }
        }

        /// <summary>Gets the resolution in mm/s (maximum value).</summary>
        /// <value>The vertical speed maximum.</value>
        public virtual double VerticalSpeedMax
        {
            get { return _maxVSp; }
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

            if ((other is IResolutionSpeed) == false)
                return false;

            // Frequency and vertical speed must both match within Double.Epsilon. Any
            // IResolutionSpeed, including a preset, can compare equal to this.
            if (Math.Abs(this.Frequency - ((IResolutionSpeed)other).Frequency) < Double.Epsilon)
                if (Math.Abs(this.VerticalSpeed - ((IResolutionSpeed)other).VerticalSpeed) < Double.Epsilon)
                    return true;
            return false;
        }

        #endregion
    }
}
