namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Observations
{
    using System;
    using Brimeto.Brasatec.Interfaces.TotalStation.Observations;

    /// <summary>
    /// This class implements the distance accuracy.
    /// </summary>
    public class MeasurementParameterDistancePrecision : IMeasurementParameterDistancePrecision
    {
        /// <summary>
        /// The constructor writes this field directly instead of going through the
        /// StandardDeviation setter, so a value outside the min and max limits is accepted here and
        /// no exception is thrown.
        /// </summary>
        private double standardDeviation;
        /// <summary>
        /// Initializes a new instance of the MeasurementParameterDistancePrecision
        /// class, initializes it with the specified standard deviation minimum and standard deviation maximum,
        /// and assigns a standard deviation minimum and standard deviation maximum.
        /// </summary>
        /// <param name="standardDeviation">The standard deviation of the distance measurements in meters.</param>
        /// <param name="standardDeviationMinLimit">The standard deviation minimum (the lowest value the standard deviation
        /// can be set to) in meters.</param>
        /// <param name="standardDeviationMaxLimit">The standard deviation maximum (the highest value the standard deviation
        /// can be set to) in meters.</param>
        public MeasurementParameterDistancePrecision(double standardDeviation, double standardDeviationMinLimit, double standardDeviationMaxLimit)
        {
            // The limits are assigned before the standard deviation so that they are already in
            // place for any later set of StandardDeviation, which checks against them.
            StandardDeviationMinLimit = standardDeviationMinLimit;
            StandardDeviationMaxLimit = standardDeviationMaxLimit;
            // Turned off validation for implementation-specific properties.
            this.standardDeviation = standardDeviation;
        }

        /// <summary>
        /// Gets the type.
        /// </summary>
        public MeasurementParameterType Type
        {
            // The type is fixed per class, so callers can switch on Type to find which parameter
            // interface an instance implements.
            get { return MeasurementParameterType.DistancePrecision;  }
        }
        /// <summary>
        /// Gets or sets the standard deviation in meters.
        /// </summary>
        /// <remarks>
        /// The standard deviation must be at least as big as the <see cref="StandardDeviationMinLimit"/>
        /// and must not be bigger than <see cref="StandardDeviationMaxLimit"/>.
        /// Not all implementations will use the full range and support accuracy classes instead.
        /// </remarks>
        /// <exception cref="System.ArgumentOutOfRangeException">
        /// Thrown when the specified value is bigger than <see cref="StandardDeviationMaxLimit"/>
        /// or smaller than <see cref="StandardDeviationMinLimit"/>.
        /// </exception>
        public virtual double StandardDeviation
        {
            get { return standardDeviation; }
            set 
            {
                // The maximum is checked first, so the maximum message is the one reported when a
                // value fails both checks. That happens only if the min limit is bigger than the
                // max limit. Both bounds are inclusive: with limits 0.001 and 0.01, setting 0.01
                // succeeds and setting 0.011 throws.
                if (value > StandardDeviationMaxLimit)
                {
                    throw new ArgumentOutOfRangeException(
                        "MeasurementParameterDistancePrecision", 
                        string.Format(
                            "Standard deviation ({0} m) must not be bigger than standard deviation " +
                            "maximum ({1} m).", value, StandardDeviationMaxLimit));
                }
                if (value < StandardDeviationMinLimit)
                {
                    throw new ArgumentOutOfRangeException(
                        "MeasurementParameterDistancePrecision", 
                        string.Format(
                            "Standard deviation ({0} m) must not be smaller than standard deviation " +
                            "minimum ({1} m).", value, StandardDeviationMinLimit));
                }
                // The field is written only after both checks pass, so a rejected value leaves the
                // previous standard deviation unchanged.
                standardDeviation = value; 
            }
        }
        /// <summary>
        /// Gets the standard deviation minimum (the lowest value the standard deviation can be set to) in meters.
        /// </summary>
        public double StandardDeviationMinLimit { get; private set; }
        /// <summary>
        /// Gets the standard deviation maximum (the highest value the standard deviation can be set to) in meters.
        /// </summary>
        public double StandardDeviationMaxLimit { get; private set; }
    }
}
