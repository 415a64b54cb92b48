using System;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using privaro.Interfaces;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace privaro.Tests
{
    // Before any test runs: the stand-ins' data folder (preferences, files) is a fresh temporary folder,
    // Xamarin.Forms gets the platform services its statics (Device, MessagingCenter) need off a phone,
    // and the app's log file goes to that folder as the phone's external storage.
    static class TestData
    {
        [ModuleInitializer]
        internal static void Init()
        {
            var folder = Path.Combine(Path.GetTempPath(), "privaro-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            Environment.SetEnvironmentVariable("PRIVARO_DATA", folder);
            Device.PlatformServices = new TestPlatformServices();
            DependencyService.RegisterSingleton<IFileHelper>(new TestFileHelper(folder));
        }

        // The phone's external storage is the data folder.
        sealed class TestFileHelper : IFileHelper
        {
            readonly string _folder;
            public TestFileHelper(string folder) => _folder = folder;
            public string GetExternalDirectoryPath() => _folder;
        }

        // Work for the UI thread runs at once on the calling thread.
        sealed class TestPlatformServices : IPlatformServices
        {
            public bool IsInvokeRequired => false;
            public OSAppTheme RequestedTheme => OSAppTheme.Light;
            public string RuntimePlatform => Device.Android;
            public void BeginInvokeOnMainThread(Action action) => action();
            public Ticker CreateTicker() => throw new NotSupportedException();
            public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();
            public string GetHash(string input) => input.GetHashCode().ToString("x8");
            public string GetMD5Hash(string input) => GetHash(input);
            public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes) => 14;
            public Color GetNamedColor(string name) => Color.Default;
            public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) => new SizeRequest(Size.Zero);
            public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken) => throw new NotSupportedException();
            public IIsolatedStorageFile GetUserStoreForApplication() => throw new NotSupportedException();
            public void OpenUriAction(Uri uri) => throw new NotSupportedException();
            public void StartTimer(TimeSpan interval, Func<bool> callback) => throw new NotSupportedException();
            public void QuitApplication() { }
        }
    }
}
