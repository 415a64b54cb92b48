// Stands in for the licence server: it issues no licence, refusing every request with 403 and a message.
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace LicenseServer
{
    /// <summary>
    /// Listens on the address PRIVARO_LICENSE_URL names (default http://127.0.0.1:5081/) and answers
    /// every request 403 with a plain-text message.
    /// </summary>
    public sealed class LicenseService : IDisposable
    {
        public const string RefusalMessage = "No license is available for this account.";

        readonly HttpListener listener = new HttpListener();

        public string Url { get; }

        LicenseService(string url)
        {
            Url = url.EndsWith("/", StringComparison.Ordinal) ? url : url + "/";
            listener.Prefixes.Add(Url);
        }

        public static LicenseService Start()
        {
            var setting = Environment.GetEnvironmentVariable("PRIVARO_LICENSE_URL");
            var service = new LicenseService(string.IsNullOrEmpty(setting) ? "http://127.0.0.1:5081/" : setting);
            service.listener.Start();
            Task.Run(service.Listen);
            return service;
        }

        async Task Listen()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = await listener.GetContextAsync();
                }
                catch (Exception) when (!listener.IsListening)
                {
                    return;
                }
                _ = Task.Run(() => Refuse(context));
            }
        }

        static async Task Refuse(HttpListenerContext context)
        {
            try
            {
                await context.Request.InputStream.CopyToAsync(Stream.Null);
                var bytes = Encoding.UTF8.GetBytes(RefusalMessage);
                context.Response.StatusCode = 403;
                context.Response.ContentType = "text/plain; charset=utf-8";
                context.Response.ContentLength64 = bytes.Length;
                await context.Response.OutputStream.WriteAsync(bytes, 0, bytes.Length);
                context.Response.Close();
            }
            catch (Exception)
            {
                context.Response.Abort();
            }
        }

        public void Dispose()
        {
            listener.Close();
        }

        static void Main()
        {
            using (var service = Start())
            {
                Console.WriteLine($"licence server stand-in on {service.Url} (refuses every request)");
                new ManualResetEvent(false).WaitOne();
            }
        }
    }
}
