using System;
using Brimeto.Brasatec.Interfaces.ServiceInfo;
using Brimeto.Brasatec.Interfaces.TotalStation.ServiceInfo;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.ServiceInfo
{
    /// <summary>
    /// Implements the laser high power runtime service information.
    /// </summary>
    /// <seealso cref="ILaserHighPowerRuntimeInfo" />
    public class LaserHighPowerRuntimeInfo : ILaserHighPowerRuntimeInfo
    {
        /// <summary>
        /// Stores the value.
        /// </summary>
        private TimeSpan value;

        /// <summary>
        /// Initializes a new instance of the <see cref="LaserHighPowerRuntimeInfo" /> class.
        /// </summary>
        /// <param name="value">The value.</param>
        public LaserHighPowerRuntimeInfo(TimeSpan value)
        {
            // The constructor is the only writer, so the runtime is fixed once the instance
            // exists. No check is made here; a negative or zero TimeSpan is stored as given.
            Value = value;
        }

        /// <summary>
        /// Gets the service information type.
        /// </summary>
        /// <value>
        /// The service information type.
        /// </value>
        public ServiceInfoType ServiceInfoType => ServiceInfoTypeTotalStation.LaserHighPowerRuntime;

        /// <summary>
        /// Gets the value.
        /// </summary>
        /// <value>
        /// The value.
        /// </value>
        public TimeSpan Value
        {
            get => value;

            // Private setter keeps this reading read-only to callers of
            // ILaserHighPowerRuntimeInfo; ServiceInfoType always reports LaserHighPowerRuntime.
            private set => this.value = value;
        }
    }
}
