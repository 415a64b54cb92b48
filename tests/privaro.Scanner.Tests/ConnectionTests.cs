using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Android;
using Brimeto.Brasatec.Connection;
using Brimeto.Brasatec.Driver.CSharpDrivers.XSeries.Simulator;
using privaro.Core;
using privaro.DomainUseCase;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xunit;

namespace privaro.Scanner.Tests
{
    [Collection("Scanner")]
    public class ConnectionTests
    {
        private readonly ScannerFixture _scanner;

        public ConnectionTests(ScannerFixture scanner)
        {
            _scanner = scanner;
        }

        [Fact]
        public void Disconnect_IsBroadcastAndConnectingAgainWorks()
        {
            var disconnected = new ManualResetEventSlim();
            MessagingCenter.Subscribe<SensorController, string>(this, "DisconnectCompleted", (s, state) => disconnected.Set());
            try
            {
                new ConnectionUseCase().Disconnect();

                Assert.True(disconnected.Wait(ScannerFixture.Timeout));
                Assert.False(SensorController.Instance.IsConnectedToScanner);
                Assert.True(_scanner.Connect(_scanner.Simulator.Port.ToString()));
                Assert.True(SensorController.Instance.IsConnectedToScanner);
            }
            finally
            {
                MessagingCenter.Unsubscribe<SensorController, string>(this, "DisconnectCompleted");
            }
        }

        [Fact]
        public void Connect_ToAPortWhereNoScannerListens_Fails()
        {
            var free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            var port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            new ConnectionUseCase().Disconnect();
            Assert.True(_scanner.WaitFor(ConnectionState.Disconnected));

            var connected = _scanner.Connect(port.ToString());

            Assert.False(connected);
            Assert.False(SensorController.Instance.IsConnectedToScanner);
            Assert.True(_scanner.Connect(_scanner.Simulator.Port.ToString()));
        }

        [Fact]
        public void HardwareMode_ConnectsOverTheScannersWifi()
        {
            new ConnectionUseCase().Disconnect();
            Assert.True(_scanner.WaitFor(ConnectionState.Disconnected));
            Environment.SetEnvironmentVariable("PRIVARO_SCANNER_PORT", _scanner.Simulator.Port.ToString());
            ScannerSimulator.PhoneWifiSsid = () => StandInDevice.ConnectedSsid;
            StandInDevice.SetConnectedSsid(_scanner.Simulator.WifiSsid);
            Preferences.Set("ConnectHardware", true);
            try
            {
                var connected = _scanner.Connect(null);

                Assert.True(connected);
                Assert.True(SensorController.Instance.IsConnectedToScanner);
            }
            finally
            {
                Preferences.Set("ConnectHardware", false);
                StandInDevice.SetConnectedSsid(null);
                Environment.SetEnvironmentVariable("PRIVARO_SCANNER_PORT", null);
                if (!SensorController.Instance.IsConnectedToScanner)
                    Assert.True(_scanner.Connect(_scanner.Simulator.Port.ToString()));
            }
        }
    }
}
