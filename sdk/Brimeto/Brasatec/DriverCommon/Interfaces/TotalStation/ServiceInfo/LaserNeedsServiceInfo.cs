using Brimeto.Brasatec.Interfaces.ServiceInfo;
using Brimeto.Brasatec.Interfaces.TotalStation.ServiceInfo;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.ServiceInfo
{
    /// <summary>
    /// Implements the laser needs service service information.
    /// </summary>
    /// <seealso cref="ILaserNeedsServiceInfo" />
    public class LaserNeedsServiceInfo : ILaserNeedsServiceInfo
    {
        /// <summary>
        /// Stores the value.
        /// </summary>
        private bool value;

        /// <summary>
        /// Initializes a new instance of the <see cref="LaserNeedsServiceInfo" /> class.
        /// </summary>
        /// <param name="value">if set to <c>true</c> [value].</param>
        public LaserNeedsServiceInfo(bool value)
        {
            // Set once here and never again, since the setter is private; the flag reflects the
            // state when the reading was built.
            Value = value;
        }

        /// <summary>
        /// Gets the service information type.
        /// </summary>
        /// <value>
        /// The service information type.
        /// </value>
        public ServiceInfoType ServiceInfoType => ServiceInfoTypeTotalStation.LaserNeedsService;

        /// <summary>
        /// Gets if the laser needs service.
        /// </summary>
        /// <value>
        /// The laser needs service.
        /// </value>
        public bool Value
        {
            get => value;

            // Callers see only a getter; ServiceInfoType always reports LaserNeedsService so
            // consumers can tell this boolean reading from the runtime ones.
            private set => this.value = value;
        }
    }
}
