using System;
using Brimeto.Brasatec.Interfaces.ServiceInfo;
using Brimeto.Brasatec.Interfaces.TotalStation.ServiceInfo;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.ServiceInfo
{
    /// <summary>
    /// Implements the laser low power runtime service information.
    /// </summary>
    /// <seealso cref="ILaserLowPowerRuntimeInfo" />
    public class LaserLowPowerRuntimeInfo : ILaserLowPowerRuntimeInfo
    {
        /// <summary>
        /// Stores the value.
        /// </summary>
        private TimeSpan value;

        /// <summary>
        /// Initializes a new instance of the <see cref="LaserLowPowerRuntimeInfo" /> class.
        /// </summary>
        /// <param name="value">The value.</param>
        public LaserLowPowerRuntimeInfo(TimeSpan value)
        {
            // Only the constructor assigns Value, so the low power runtime cannot change
            // afterwards. Any TimeSpan, including zero or negative, is kept unchecked.
            Value = value;
        }

        /// <summary>
        /// Gets the service information type.
        /// </summary>
        /// <value>
        /// The service information type.
        /// </value>
        public ServiceInfoType ServiceInfoType => ServiceInfoTypeTotalStation.LaserLowPowerRuntime;

        /// <summary>
        /// Gets the value.
        /// </summary>
        /// <value>
        /// The value.
        /// </value>
        public TimeSpan Value
        {
            get => value;

            // Private setter keeps the reading read-only; ServiceInfoType always reports
            // LaserLowPowerRuntime, which tells it apart from the high power class.
            private set => this.value = value;
        }
    }
}
