using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Android.OS;
using Brimeto.Brasatec;
using Brimeto.Brasatec.Connection;
using Brimeto.Brasatec.Driver.CSharpDrivers.XSeries;
using Brimeto.Brasatec.Driver.CSharpDrivers.XSeries.Simulator;
using Brimeto.Brasatec.DriverCommon;
using Brimeto.Brasatec.Interfaces.Scanner;
using privaro.Core;
using privaro.DomainUseCase;
using privaro.Interfaces;
using privaro.Repository;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Xunit;

namespace privaro.Scanner.Tests
{
    /// <summary>
    /// One simulated scanner on a free port of this machine and the X-Series sensor connected to it,
    /// shared by all tests (SensorController keeps the first sensor it is given).
    /// </summary>
    public sealed class ScannerFixture : IDisposable
    {
        public static readonly TimeSpan Timeout = TimeSpan.FromSeconds(20);

        public ScannerFixture()
        {
            var folder = Path.Combine(Path.GetTempPath(), "privaro-scanner-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            Environment.SetEnvironmentVariable("PRIVARO_DATA", folder);

            // Xamarin.Forms' platform services from the Android stand-in, with its UI loop on a thread of its own.
            var ready = new ManualResetEventSlim();
            new Thread(() =>
            {
                Forms.Init(null, null);
                ready.Set();
                Looper.Loop();
            }) { IsBackground = true }.Start();
            ready.Wait();
            // The Android head's file helper gives the app's log folder.
            DependencyService.Register<IFileHelper, privaro.Droid.DependencyService.FileHelper>();

            Simulator = new ScannerSimulator { TimeScale = 0.002 }.Start(0);

            // The tests begin behind the licence check: the sensor is created and registered the
            // way the driver loader does once a licence is valid.
            var driver = (DriverBase)Activator.CreateInstance(typeof(XSeriesDriver), BindingFlags.Instance | BindingFlags.NonPublic, null, new object[] { null }, null);
            Sensor = driver.CreateSensor();
            SensorController.Instance.RegisterForSensorChanges(Sensor);
            Assert.True(Connect(Simulator.Port.ToString()));
            TPSDKScanRepo.SharedInstance.RegisterScanEvents();
        }

        public ScannerSimulator Simulator { get; }

        public ISensor Sensor { get; }

        /// <summary>
        /// Connects through the app's connection use case to 127.0.0.1 and the given port; true when
        /// the app reports success.
        /// </summary>
        public bool Connect(string port)
        {
            var result = new TaskCompletionSource<bool>();
            new ConnectionUseCase().Connect("127.0.0.1", port, status => result.TrySetResult(status));
            return result.Task.Wait(Timeout) && result.Task.Result;
        }

        /// <summary>
        /// Waits until the sensor is in <paramref name="state"/>.
        /// </summary>
        public bool WaitFor(ConnectionState state)
        {
            return SpinWait.SpinUntil(() => Sensor.ConnectionState == state, Timeout);
        }

        /// <summary>
        /// Runs a scan into <paramref name="project"/> through the app's scanning use case and returns
        /// the scan file and panorama it made, once the scanner is idle again.
        /// </summary>
        public (IScanFileInfo scan, Brimeto.Brasatec.Interfaces.Vision.IPanoramaFileInfo panorama) RunScan(string project)
        {
            var scanning = new ScanningUseCase();
            var scan = new TaskCompletionSource<IScanFileInfo>();
            var panorama = new TaskCompletionSource<Brimeto.Brasatec.Interfaces.Vision.IPanoramaFileInfo>();
            EventHandler<IScanFileInfo> onScan = (s, f) => scan.TrySetResult(f);
            EventHandler<Brimeto.Brasatec.Interfaces.Vision.IPanoramaFileInfo> onPanorama = (s, f) => panorama.TrySetResult(f);
            scanning.OnScanFileCreated += onScan;
            scanning.OnPanoramaFileCreated += onPanorama;
            scanning.RegisterForScanFileEvents();
            try
            {
                scanning.StartScanWithParam(project);
                Assert.True(Task.WaitAll(new Task[] { scan.Task, panorama.Task }, Timeout));
                Assert.True(SpinWait.SpinUntil(() => Simulator.ScanState == ScanState.Idle, Timeout));
                return (scan.Task.Result, panorama.Task.Result);
            }
            finally
            {
                scanning.UnregisterForScanFileEvents();
            }
        }

        public void Dispose()
        {
            Simulator.Stop();
        }
    }

    [CollectionDefinition("Scanner")]
    public class ScannerCollection : ICollectionFixture<ScannerFixture>
    {
    }
}
