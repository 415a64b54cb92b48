using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Runtime.ExceptionServices;
using System.Threading;
using AndroidHost;

namespace privaro.Droid.Tests
{
    /// <summary>
    /// Runs the app on the host phone, as Android starts it, for the tests of both phone test projects.
    /// </summary>
    static class Phones
    {
        internal static int Find(Screen screen, string text)
        {
            var item = screen.Items.First(i => i.Text.EndsWith(text, StringComparison.Ordinal));
            return screen.Items.ToList().IndexOf(item) + 1;
        }

        /// <summary>
        /// Runs the test on a new thread, the phone's UI thread, with a new data folder, the given
        /// signed-in user, the stand-in servers on free ports, and what the data folder holds
        /// before the phone starts.
        /// </summary>
        internal static void OnPhone(string user, Action<AndroidHost.Phone> test, Action before = null)
        {
            Environment.SetEnvironmentVariable("PRIVARO_DATA", Path.Combine(Path.GetTempPath(), "privaro-droid-tests", Guid.NewGuid().ToString("N")));
            Environment.SetEnvironmentVariable("PRIVARO_SIGNIN_USER", user);
            Environment.SetEnvironmentVariable("PRIVARO_ANALYTICS_PORT", FreePort().ToString());
            Environment.SetEnvironmentVariable("PRIVARO_LICENSE_URL", $"http://127.0.0.1:{FreePort()}/");
            Environment.SetEnvironmentVariable("PRIVARO_SCANNER_PORT", "0");
            Exception failure = null;
            var thread = new Thread(() =>
            {
                try
                {
                    before?.Invoke();
                    using (var phone = new AndroidHost.Phone())
                    {
                        phone.Start();
                        test(phone);
                    }
                }
                catch (Exception e)
                {
                    failure = e;
                }
            });
            thread.Start();
            thread.Join();
            if (failure != null)
            {
                ExceptionDispatchInfo.Capture(failure).Throw();
            }
        }

        static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }
    }
}
