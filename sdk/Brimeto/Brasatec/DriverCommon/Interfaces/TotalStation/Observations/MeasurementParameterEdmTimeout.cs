using System;
using Brimeto.Brasatec.Interfaces.TotalStation.Observations;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Observations
{
    /// <summary>
    /// Implementation of measurement parameter for "EDM timeout".
    /// Includes the EDM timeout and an allowed min and max value. 
    /// </summary>
    public class MeasurementParameterEdmTimeout : IMeasurementParameterEdmTimeout
    {
        private int _edmTimeout;

        public MeasurementParameterEdmTimeout(int edmTimeout, int edmTimeoutMinLimit, int edmTimeoutMaxLimit)
        {
            EdmTimeoutMinLimit = edmTimeoutMinLimit;
            EdmTimeoutMaxLimit = edmTimeoutMaxLimit;
            // This assigns the backing field directly, so the constructor value is not checked
            // against the limits. Only later assignments through EdmTimeout are checked.
            _edmTimeout = edmTimeout;
        }

        #region Implementation of IMeasurementParameterEdmTimeout

        /// <summary>
        /// Returns the Type of this measurement parameter, "EDM timeout"
        /// </summary>
        public MeasurementParameterType Type
        {
            get { return MeasurementParameterType.EdmTimeout; }
        }

        /// <summary>
        /// The value of the configured EDM timeout 
        /// </summary>
        public virtual int EdmTimeout
        {
            get { return _edmTimeout; }
            set
            {
                // Both bounds are inclusive. A value equal to EdmTimeoutMaxLimit or
                // EdmTimeoutMinLimit is accepted.
                if (value > EdmTimeoutMaxLimit)
                {
                    const string errorMessage = "Edm timeout ({0} m) must not be bigger than Edm timeout maximum ({1} m).";
                    throw new ArgumentOutOfRangeException("MeasurementParameterEdmTimeout",
                                                          String.Format(errorMessage, value, EdmTimeoutMaxLimit));
                }

                if (value < EdmTimeoutMinLimit)
                {
                    const string errorMessage = "Edm timeout ({0} m) must not be smaller than Edm timeout minimum ({1} m).";
                    throw new ArgumentOutOfRangeException("MeasurementParameterEdmTimeout",
                                                          String.Format(errorMessage, value, EdmTimeoutMinLimit));
                }

                // Reached only when the value lies within both limits. A rejected value leaves the
                // previous timeout unchanged.
                _edmTimeout = value;
            }
        }

        /// <summary>
        /// The minimum value to which the EDM timeout can be set
        /// </summary>
        public int EdmTimeoutMinLimit { get; private set; }

        /// <summary>
        /// The maximum value to which the EDM timeout can be set
        /// </summary>
        public int EdmTimeoutMaxLimit { get; private set; }

        #endregion
    }
}
