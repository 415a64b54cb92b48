using System;
using System.Reflection;
using Brimeto.Brasatec.Driver.CSharpDrivers.XSeries;
using Brimeto.Brasatec.DriverCommon;
using Xunit;

namespace Brimeto.Brasatec.Tests
{
    public class CoreTests
    {
        [Fact]
        public void Loader_CreatesTheXSeriesDriverAndItsSensor()
        {
            // The app's driver loader creates the driver through its licence constructor.
            var driver = (DriverBase)Activator.CreateInstance(typeof(XSeriesDriver), BindingFlags.Instance | BindingFlags.NonPublic, null, new object[] { new TestLicense() }, null);

            var sensor = driver.CreateSensor();

            Assert.IsType<XSeriesSensorImpl>(sensor);
            Assert.NotSame(sensor, driver.CreateSensor());
        }

        private sealed class TestLicense : IApplicationLicense
        {
        }
    }
}
