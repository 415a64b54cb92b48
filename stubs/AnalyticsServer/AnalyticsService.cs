// Stands in for the analytics service: deviceinfo, upload URLs, and uploads kept in <PRIVARO_DATA>/analytics.
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace AnalyticsServer
{
    /// <summary>
    /// Serves, under http://127.0.0.1:port/: GET deviceinfo (the caller's address), GET
    /// uploadfile?fileName=X (a JSON string holding the upload URL for X on this server), and PUT
    /// upload/X (stores the body). Any other request gets 404.
    /// </summary>
    public sealed class AnalyticsService : IDisposable
    {
        readonly HttpListener listener = new HttpListener();
        readonly int port;

        public string UploadFolder { get; }

        AnalyticsService(int port)
        {
            this.port = port;
            var data = Environment.GetEnvironmentVariable("PRIVARO_DATA");
            UploadFolder = Path.GetFullPath(Path.Combine(string.IsNullOrEmpty(data) ? "data" : data, "analytics"));
            Directory.CreateDirectory(UploadFolder);
            listener.Prefixes.Add($"http://127.0.0.1:{port}/");
        }

        public static AnalyticsService Start(int port)
        {
            var service = new AnalyticsService(port);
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
                _ = Task.Run(() => Answer(context));
            }
        }

        async Task Answer(HttpListenerContext context)
        {
            var request = context.Request;
            var response = context.Response;
            var path = request.Url.AbsolutePath;
            try
            {
                if (request.HttpMethod == "GET" && path == "/deviceinfo")
                {
                    await Write(response, 200, "{\"body\":{\"clientIp\":\"" + request.RemoteEndPoint.Address + "\"}}");
                }
                else if (request.HttpMethod == "GET" && path == "/uploadfile" && !string.IsNullOrEmpty(request.QueryString["fileName"]))
                {
                    var name = Uri.EscapeDataString(request.QueryString["fileName"]);
                    await Write(response, 200, $"\"http://127.0.0.1:{port}/upload/{name}\"");
                }
                else if (request.HttpMethod == "PUT" && path.StartsWith("/upload/", StringComparison.Ordinal))
                {
                    var file = Path.Combine(UploadFolder, Path.GetFileName(Uri.UnescapeDataString(path.Substring("/upload/".Length))));
                    using (var stream = File.Create(file))
                    {
                        await request.InputStream.CopyToAsync(stream);
                    }
                    await Write(response, 200, "");
                }
                else
                {
                    await Write(response, 404, "");
                }
            }
            catch (Exception e)
            {
                Console.Error.WriteLine($"analytics stand-in: {request.HttpMethod} {path}: {e.Message}");
                response.Abort();
            }
        }

        static async Task Write(HttpListenerResponse response, int status, string body)
        {
            var bytes = Encoding.UTF8.GetBytes(body);
            response.StatusCode = status;
            response.ContentType = "application/json";
            response.ContentLength64 = bytes.Length;
            await response.OutputStream.WriteAsync(bytes, 0, bytes.Length);
            response.Close();
        }

        public void Dispose()
        {
            listener.Close();
        }

        static void Main()
        {
            var setting = Environment.GetEnvironmentVariable("PRIVARO_ANALYTICS_PORT");
            var port = string.IsNullOrEmpty(setting) ? 5080 : int.Parse(setting);
            using (var service = Start(port))
            {
                Console.WriteLine($"analytics stand-in on http://127.0.0.1:{port}/, uploads in {service.UploadFolder}");
                new ManualResetEvent(false).WaitOne();
            }
        }
    }
}
