using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using Brimeto.Brasatec.Driver.CSharpDrivers.XSeries;
using Brimeto.Brasatec.DriverCommon;
using Xunit;

namespace Brimeto.Brasatec.Tests
{
    public class CoreTests
    {
        [Fact]
        public void Loader_FindsTheXSeriesDriverAndCreatesItsSensor()
        {
            // A loader finds drivers by their [SensorDriver] attribute, reads the named metadata
            // and creates the driver through its licence constructor.
            var driverType = typeof(ISensor).Assembly.GetTypes()
                .Single(t => typeof(DriverBase).IsAssignableFrom(t) && t.GetCustomAttribute<SensorDriverAttribute>() != null);
            var information = (IDriverInformation)Activator.CreateInstance(driverType.GetCustomAttribute<SensorDriverAttribute>().DriverInformationType);
            var driver = (DriverBase)Activator.CreateInstance(driverType, BindingFlags.Instance | BindingFlags.NonPublic, null, new object[] { new TestLicense() }, null);

            var sensor = driver.CreateSensor();

            Assert.Equal(typeof(XSeriesDriver), driverType);
            Assert.Equal("BrimetoXSeries", information.LicenseName);
            Assert.IsType<XSeriesSensorImpl>(sensor);
            Assert.NotSame(sensor, driver.CreateSensor());
        }

        [Fact]
        public void AsyncHelper_EndRethrowsTheWorksExceptionAfterTheCallback()
        {
            var state = new object();
            var done = new ManualResetEventSlim();
            IAsyncResult seen = null;

            var result = AsyncHelper.BeginMethod<int>(() => throw new SensorBusyException("busy"), r => { seen = r; done.Set(); }, state);

            Assert.True(done.Wait(TimeSpan.FromSeconds(10)));
            Assert.Same(result, seen);
            Assert.True(seen.IsCompleted);
            Assert.Same(state, seen.AsyncState);
            Assert.Equal("busy", Assert.Throws<SensorBusyException>(() => AsyncHelper.EndMethod<int>(result)).Message);
        }

        private sealed class TestLicense : IApplicationLicense
        {
        }
    }
}
