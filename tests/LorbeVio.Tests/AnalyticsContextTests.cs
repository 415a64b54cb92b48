using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using AnalyticsServer;
using LorbeVio;
using LorbeVio.Interface;
using Newtonsoft.Json.Linq;
using Xunit;

namespace LorbeVio.Tests
{
    // The log file lives in one place for the whole process, so these tests share one service and run in turn.
    public sealed class ServiceFixture : IDisposable
    {
        public readonly AnalyticsService Service;
        public readonly string Url;
        readonly string root = Path.Combine(Path.GetTempPath(), "lorbevio-tests-" + Guid.NewGuid().ToString("N"));

        public ServiceFixture()
        {
            Directory.CreateDirectory(Path.Combine(root, "local"));
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(root, "local"));
            Environment.SetEnvironmentVariable("PRIVARO_DATA", Path.Combine(root, "data"));
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Environment.SetEnvironmentVariable("PRIVARO_REACHABILITY_HOST", $"127.0.0.1:{port}");
            Service = AnalyticsService.Start(port);
            Url = $"http://127.0.0.1:{port}/";
        }

        public void Dispose()
        {
            Service.Dispose();
            Directory.Delete(root, true);
        }
    }

    public class AnalyticsContextTests : IClassFixture<ServiceFixture>, IDisposable
    {
        readonly ServiceFixture fixture;
        readonly FileCache cache = new FileCache();
        readonly TestTracker tracker = new TestTracker();
        readonly List<AnalyticsContext> contexts = new List<AnalyticsContext>();

        public AnalyticsContextTests(ServiceFixture fixture)
        {
            this.fixture = fixture;
            if (File.Exists(cache.FilePath()))
                File.Delete(cache.FilePath());
        }

        public void Dispose() => contexts.ForEach(c => c.Dispose());

        // Built as App.ConfigureLorbeVio builds it.
        AnalyticsContext NewContext(string url = null)
        {
            var appName = "privaro";
            var client = new AnalyticsSyncClient(url ?? fixture.Url, "local-key", appName, new TELVITROHttpClient(appName));
            var context = new AnalyticsContext(new FileCache(), client, tracker, 3600);
            contexts.Add(context);
            return context;
        }

        static Event SettingEvent(string status) =>
            new Event { GroupName = "GENERAL_SETTINGS", EventName = "SETTINGS_LED_STATUS", AdditionalProperties = { ["ledStatus"] = status } };

        string[] CachedLines() => File.ReadAllLines(cache.FilePath());

        [Fact]
        public async Task AddedEventLandsInCacheAsOneJsonLineWithSessionAndTime()
        {
            var context = NewContext();
            var before = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();

            await context.AddEventAsync(SettingEvent("True"));

            var lines = CachedLines().Select(JObject.Parse).ToList();
            Assert.Equal(new[] { "SESSION_START", "DEVICE_INFO", "CONNECTIVITY", "BATTERY", "SETTINGS_LED_STATUS" }, lines.Select(l => (string)l["event"]));
            Assert.All(lines, l => Assert.Equal(context.SessionId, (string)l["sessionId"]));
            Assert.All(lines, l => Assert.InRange((long)l["timestamp"], before, DateTimeOffset.UtcNow.ToUnixTimeMilliseconds()));
            Assert.Equal("True", (string)lines[4]["ledStatus"]);
        }

        [Fact]
        public async Task SyncUploadsTheCacheAndEmptiesIt()
        {
            var context = NewContext();
            await context.AddEventAsync(SettingEvent("True"));
            var cached = File.ReadAllText(cache.FilePath());

            Assert.True(await context.SyncLogFile());

            Assert.False(File.Exists(cache.FilePath()));
            Assert.Contains(cached, Directory.GetFiles(fixture.Service.UploadFolder).Select(File.ReadAllText));
        }

        [Fact]
        public async Task RefusedUploadKeepsTheEventsForTheNextSync()
        {
            var refused = NewContext(fixture.Url + "missing/");
            await refused.AddEventAsync(SettingEvent("False"));
            var cached = File.ReadAllText(cache.FilePath());

            Assert.False(await refused.SyncLogFile());
            Assert.Equal(cached, File.ReadAllText(cache.FilePath()));

            Assert.True(await NewContext().SyncLogFile());
            Assert.Contains(cached, Directory.GetFiles(fixture.Service.UploadFolder).Select(File.ReadAllText));
        }

        [Fact]
        public async Task UnreachableServiceLeavesTheCacheInPlace()
        {
            var context = NewContext();
            await context.AddEventAsync(SettingEvent("True"));
            var cached = File.ReadAllText(cache.FilePath());
            var reachability = Environment.GetEnvironmentVariable("PRIVARO_REACHABILITY_HOST");
            var closed = new TcpListener(IPAddress.Loopback, 0);
            closed.Start();
            Environment.SetEnvironmentVariable("PRIVARO_REACHABILITY_HOST", "127.0.0.1:" + ((IPEndPoint)closed.LocalEndpoint).Port);
            closed.Stop();
            try
            {
                Assert.False(await context.SyncLogFile());
            }
            finally
            {
                Environment.SetEnvironmentVariable("PRIVARO_REACHABILITY_HOST", reachability);
            }
            Assert.Equal(cached, File.ReadAllText(cache.FilePath()));
        }

        [Fact]
        public async Task ClientIpComesFromDeviceInfoOnForeground()
        {
            NewContext();

            tracker.OnAppStateChanged(this, new AppStateChangedArg(AppState.ForeGround));

            for (var i = 0; i < 100 && tracker.SystemInformation.UserIp == null; i++)
                await Task.Delay(50);
            Assert.Equal("127.0.0.1", tracker.SystemInformation.UserIp);
            for (var i = 0; i < 100 && !CachedLines().Any(l => l.Contains("USER_IP")); i++)
                await Task.Delay(50);
            Assert.Equal("127.0.0.1", (string)CachedLines().Select(JObject.Parse).Single(l => (string)l["event"] == "USER_IP")["userIp"]);
        }

        [Fact]
        public async Task LargeBatchDoesNotBlockLaterWrites()
        {
            var context = NewContext();
            var batch = Enumerable.Range(0, 40).Select(i => (IEvent)SettingEvent(new string('x', 100))).ToList();

            var writes = Task.Run(async () =>
            {
                await context.AddEventsAsync(batch);
                await context.AddEventAsync(SettingEvent("last"));
            });

            Assert.Same(writes, await Task.WhenAny(writes, Task.Delay(10000)));
            Assert.Equal(4 + 40 + 1, CachedLines().Length);
        }
    }
}
