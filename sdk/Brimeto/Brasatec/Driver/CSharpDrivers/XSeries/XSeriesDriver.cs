/*
 * Declares the driver through the SensorDriver attribute, which names the metadata type. It
 * overrides DriverBase hooks to supply that metadata and a sensor tied to this driver.
 */
namespace Brimeto.Brasatec.Driver.CSharpDrivers.XSeries
{
    [SensorDriver(typeof(DriverMetadata))]
    public class XSeriesDriver : Brimeto.Brasatec.DriverCommon.DriverBase
    {
        private XSeriesDriver(IApplicationLicense license) : base(license)
        {
        }

        protected override IDriverInformation CreateDriverInformation()
        {
            return new DriverMetadata();
        }

        protected override ISensor CreateSensorInternal()
        {
            // Each call makes a new sensor that holds this driver instance.
            return new XSeriesSensorImpl(this);
        }
    }
}
