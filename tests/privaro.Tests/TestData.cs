using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Threading;
using Android.OS;
using privaro.Interfaces;
using Xamarin.Forms;

namespace privaro.Tests
{
    // Before any test runs: the stand-ins' data folder (preferences, files) is a fresh temporary folder,
    // Xamarin.Forms is started as the Android head starts it, with its UI loop on a thread of its own,
    // and the app's log goes through the Android head's file helper.
    static class TestData
    {
        [ModuleInitializer]
        internal static void Init()
        {
            var folder = Path.Combine(Path.GetTempPath(), "privaro-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            Environment.SetEnvironmentVariable("PRIVARO_DATA", folder);
            DependencyService.Register<IFileHelper, privaro.Droid.DependencyService.FileHelper>();
            var ready = new ManualResetEventSlim();
            new Thread(() =>
            {
                Forms.Init(null, null);
                ready.Set();
                Looper.Loop();
            }) { IsBackground = true }.Start();
            ready.Wait();
        }
    }
}
