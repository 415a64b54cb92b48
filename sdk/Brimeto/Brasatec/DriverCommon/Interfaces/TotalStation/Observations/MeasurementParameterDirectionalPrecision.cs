using System;
using Brimeto.Brasatec.Interfaces.TotalStation.Observations;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Observations
{
    /// <summary>
    /// Implementation of measurement parameter for "directional precision".
    /// Includes the standard deviation and an allowed min and max value. 
    /// </summary>
    public class MeasurementParameterDirectionalPrecision : IMeasurementParameterDirectionalPrecision
    {
        private double _standardDeviation;

        public MeasurementParameterDirectionalPrecision(
            double standardDeviation, double standardDeviationMinLimit, double standardDeviationMaxLimit)
        {
            // The limits must be assigned before StandardDeviation, because its setter checks
            // against them. With the limits at 0, any positive value would be rejected.
            StandardDeviationMinLimit = standardDeviationMinLimit;
            StandardDeviationMaxLimit = standardDeviationMaxLimit;
            // Assigned through the setter, so an out-of-range value makes the constructor throw
            // ArgumentOutOfRangeException.
            StandardDeviation = standardDeviation;
        }

        #region Implementation of IMeasurementParameterDirectionalPrecision

        /// <summary>
        /// Returns the Type of this measurement parameter, "Directional Precision"
        /// </summary>
        public MeasurementParameterType Type
        {
            get { return MeasurementParameterType.DirectionalPrecision; }
        }

        /// <summary>
        /// The standard deviation which should be used as the target precision for a measurement.
        /// Set this value to configure the desired precision.
        /// </summary>
        public double StandardDeviation
        {
            get { return _standardDeviation; }
            set
            {
                // Both bounds are inclusive. For example, with min 0.0001 and max 0.01, both
                // 0.0001 and 0.01 are accepted and 0.011 throws.
                if (value > StandardDeviationMaxLimit)
                {
                    const string errorMessage = "Standard deviation ({0} m) must not be bigger than standard deviation maximum ({1} m).";
                    throw new ArgumentOutOfRangeException("MeasurementParameterDirectionalPrecision",
                                                          String.Format(errorMessage, value,
                                                                        StandardDeviationMaxLimit));
                }

                // The maximum is checked first. If min is greater than max, every value throws one
                // of the two errors.
                if (value < StandardDeviationMinLimit)
                {
                    const string errorMessage = "Standard deviation ({0} m) must not be smaller than standard deviation minimum ({1} m).";
                    throw new ArgumentOutOfRangeException("MeasurementParameterDirectionalPrecision",
                                                          String.Format(errorMessage, value,
                                                                        StandardDeviationMinLimit));
                }

                // Stored only after both checks pass, so a rejected value leaves the previous one
                // in place.
                _standardDeviation = value;
            }
        }

        /// <summary>
        /// The minimum value to which the standard deviation can be set
        /// </summary>
        public double StandardDeviationMinLimit { get; private set; }

        /// <summary>
        /// The maximum value to which the standard deviation can be set
        /// </summary>
        public double StandardDeviationMaxLimit { get; private set; }

        #endregion
    }
}
