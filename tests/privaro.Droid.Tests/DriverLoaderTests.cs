using System;
using System.IO;
using System.Threading.Tasks;
using LicenseServer;
using privaro.Core;
using privaro.Droid.DependencyService;
using privaro.Models;
using Xamarin.Essentials;
using Xunit;

namespace privaro.Droid.Tests
{
    /// <summary>
    /// The licence rules the driver loading rests on. They share the process-wide data folder and
    /// licence-server settings, so they run in the phone tests' collection.
    /// </summary>
    [Collection("Phone")]
    public class DriverLoaderTests : IDisposable
    {
        public DriverLoaderTests()
        {
            Environment.SetEnvironmentVariable("PRIVARO_DATA", Path.Combine(Path.GetTempPath(), "privaro-droid-tests", Guid.NewGuid().ToString("N")));
            Environment.SetEnvironmentVariable("PRIVARO_LICENSE_URL", "http://127.0.0.1:5181/");
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("PRIVARO_LICENSE_URL", null);
        }

        [Theory]
        [InlineData(null)]
        [InlineData("{\"license\":\"issued\",\"expiry\":\"2020-01-01T00:00:00Z\"}")]
        [InlineData("not a licence")]
        public void WithoutAnUnexpiredLicenceTheDriverDoesNotLoad(string stored)
        {
            if (stored != null)
            {
                File.WriteAllText(Path.Combine(FileSystem.AppDataDirectory, "TPSDKLicense.json"), stored);
            }
            var loader = new DriverLoader();

            Assert.True(loader.IsLicenseExpired());
            Assert.False(loader.LoadTornadoDriverV2());
            Assert.Null(SensorController.Instance.Sensor);
        }

        [Fact]
        public async Task ARefusedDownloadReturnsTheServersMessageAndStoresNothing()
        {
            var loader = new DriverLoader();
            using (LicenseService.Start())
            {
                var result = await loader.DownloadV2License(new TIDAuthenticationResult("access", "id", "refresh", "user"));

                Assert.Equal(Tuple.Create(false, LicenseService.RefusalMessage), result);
            }
            Assert.True(loader.IsLicenseExpired());
        }

        [Fact]
        public async Task ADownloadWithNoServerListeningReturnsTheConnectionError()
        {
            var result = await new DriverLoader().DownloadV2License(new TIDAuthenticationResult("access", "id", "refresh", "user"));

            Assert.False(result.Item1);
            Assert.False(string.IsNullOrEmpty(result.Item2));
        }
    }
}
