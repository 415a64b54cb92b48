/*
 * Holds a manual exposure time in milliseconds together with the lower and upper bounds it may
 * take. The bounds are set once in the constructor through private setters and cannot change
 * afterwards. The constructor stores the default directly, so the range check applies only to
 * later assignments through Milliseconds.
 */
using System;
using Brimeto.Brasatec.Interfaces.Vision.Image;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Vision.Image
{
    public class ExposureManual : IExposureManual
    {
        private double _milliseconds;
        private double _minExposureMilliseconds;
        private double _maxExposureMilliseconds;

        /// <summary>
        /// Constructor for a manual exposure
        /// </summary>
        public ExposureManual(double defaultMilliSeconds, double minExposureMilliseconds, double maxExposureMilliseconds)
        {
            MaxExposureMilliseconds = maxExposureMilliseconds;
            MinExposureMilliseconds = minExposureMilliseconds;
            // Stored without comparison to the bounds just set.
            _milliseconds = defaultMilliSeconds;
        }

        public ExposureType ExposureType
        {
            get { return ExposureType.Manual; }
        }

        public double MinExposureMilliseconds
        {
            get { return _minExposureMilliseconds; }
            private set
            {
                _minExposureMilliseconds = value;
            }
        }

        /// <summary>
        /// Maximum exposure in millisecond
        /// </summary>
        public double MaxExposureMilliseconds
        {
            get { return _maxExposureMilliseconds; }
            private set
            {
                _maxExposureMilliseconds = value;
            }
        }

        /// <summary>
        /// The exposure in milliseconds
        /// </summary>
        public double Milliseconds
        {
            get { return _milliseconds; }
            set
            {
                // Bounds are inclusive: with min 1 and max 100, a value of 0.5 throws, while 1 and
                // 100 are both accepted. The minimum is tested first, so a value below it reports
                // the min message, and the stored value stays unchanged when either check throws.
                if (value < MinExposureMilliseconds)
                {
                    throw new ArgumentOutOfRangeException("value", "Milliseconds must not be smaller than min exposure milliseconds.");
                }

                if (value > MaxExposureMilliseconds)
                {
                    throw new ArgumentOutOfRangeException("value", "Milliseconds must not be bigger than max exposure milli seconds.");
                }

                _milliseconds = value;
            }
        }
    }
}
