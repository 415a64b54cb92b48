// Stands in for the SDK core's DriverBase, the base every sensor driver derives from.
namespace Brimeto.Brasatec.DriverCommon
{
    /// <summary>
    /// Base of a sensor driver. A loader creates the driver with a licence and asks it for sensors.
    /// </summary>
    public abstract class DriverBase
    {
        protected DriverBase(IApplicationLicense license)
        {
        }

        /// <summary>
        /// Describes the driver.
        /// </summary>
        protected abstract IDriverInformation CreateDriverInformation();

        /// <summary>
        /// Builds a new sensor of this driver.
        /// </summary>
        protected abstract ISensor CreateSensorInternal();

        /// <summary>
        /// Creates a sensor of this driver.
        /// </summary>
        public ISensor CreateSensor()
        {
            return CreateSensorInternal();
        }
    }
}
