// Stands in for the X-Series driver's sensor, which the first commit lacks (004's XSeriesDriver creates it).
using Brimeto.Brasatec.DriverCommon;

namespace Brimeto.Brasatec.Driver.CSharpDrivers.XSeries
{
    /// <summary>
    /// The sensor of the X-Series driver, bound to the driver instance that created it.
    /// </summary>
    public class XSeriesSensorImpl : SensorBase
    {
        private readonly XSeriesDriver _driver;

        public XSeriesSensorImpl(XSeriesDriver driver)
        {
            _driver = driver;
        }
    }
}
