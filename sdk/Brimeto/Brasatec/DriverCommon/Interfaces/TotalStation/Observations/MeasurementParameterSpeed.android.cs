namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Observations
{
    using System.Collections.Generic;
    using System.Linq;
    using Brimeto.Brasatec.Interfaces.TotalStation.Observations;

    /// <summary>
    /// This class implements the measurement speed.
    /// </summary>
    public class MeasurementParameterSpeed : IMeasurementParameterMode
    {
        /// <summary>
        /// Gets the type.
        /// </summary>
        public MeasurementParameterType Type
        {
            get { return MeasurementParameterType.Speed; }
        }

        /// <summary>
        /// Lists the supported measurement modes.
        /// </summary>
        /// <returns>The supported measurement modes.</returns>
        public IEnumerable<MeasurementMode> ListSupportedMeasurementModes()
        {
            // The order of the yields is the order callers see when listing modes. The Mode setter
            // uses this same list as its set of allowed values.
            yield return MeasurementMode.Fast;
            yield return MeasurementMode.Slow;
        }

        /// <summary>
        /// Until Mode is set, this field holds the default value of the MeasurementMode enum, which
        /// is not checked against the supported list.
        /// </summary>
        private MeasurementMode mode;
        /// <summary>
        /// Gets or sets the measurement mode.
        /// </summary>
        /// <remarks>
        /// See <see cref="MeasurementMode"/> for a list of available values.
        /// </remarks>
        /// <exception cref="System.ArgumentException">Thrown when a measurement mode is not supported.</exception>
        public virtual MeasurementMode Mode
        {
            get { return mode; }
            set
            {
                // Each set walks the iterator again. A derived class that narrows the supported
                // modes must change this list, because overriding only the Mode property keeps
                // this check out of its path.
                if (!ListSupportedMeasurementModes().Contains(value))
                    throw new System.ArgumentException("Speed is not supported.", "value");
                mode = value;
            }
        }
    }
}
