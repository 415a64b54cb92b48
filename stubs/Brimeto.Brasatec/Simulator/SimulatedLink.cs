// Stands in for the scanner device's network link: the sensor's end of the TCP connection to the simulated scanner.
using System;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Brimeto.Brasatec.Driver.CSharpDrivers.XSeries.Simulator
{
    /// <summary>
    /// A TCP connection to a simulated scanner. The scanner greets with its id; once watched, the
    /// link reports when the scanner closes the connection or it breaks.
    /// </summary>
    internal sealed class SimulatedLink : IDisposable
    {
        private static readonly TimeSpan ConnectTimeout = TimeSpan.FromSeconds(5);

        private readonly TcpClient _client;
        private volatile bool _closed;

        private SimulatedLink(TcpClient client, ScannerSimulator device)
        {
            _client = client;
            Device = device;
        }

        /// <summary>
        /// Raised once, on a thread of its own, when the connection ends without <see cref="Dispose"/>.
        /// </summary>
        public event Action Lost;

        public ScannerSimulator Device { get; private set; }

        /// <summary>
        /// Connects to <paramref name="host"/>:<paramref name="port"/>; throws a
        /// <see cref="BrasatecException"/> when nothing answers there or what answers is no scanner.
        /// </summary>
        public static SimulatedLink Open(string host, int port)
        {
            var client = new TcpClient();
            try
            {
                var connect = client.ConnectAsync(host, port);
                if (!connect.Wait(ConnectTimeout))
                    throw new TimeoutException("No answer within " + ConnectTimeout.TotalSeconds + " s");
                var stream = client.GetStream();
                stream.ReadTimeout = (int)ConnectTimeout.TotalMilliseconds;
                var greeting = ReadLine(stream);
                var device = greeting == null ? null : ScannerSimulator.Find(greeting);
                if (device == null)
                    throw new IOException("The scanner closed the connection");
                stream.ReadTimeout = Timeout.Infinite;
                return new SimulatedLink(client, device);
            }
            catch (Exception exception)
            {
                client.Dispose();
                var cause = exception is AggregateException ? exception.GetBaseException() : exception;
                throw new BrasatecException(string.Format("Can't connect to the scanner at {0}:{1}: {2}", host, port, cause.Message), 0, cause);
            }
        }

        /// <summary>
        /// Starts watching the connection, once <see cref="Lost"/> has its handler.
        /// </summary>
        public void Watch()
        {
            new Thread(WatchConnection) { IsBackground = true, Name = "Scanner link" }.Start();
        }

        /// <summary>
        /// Ends the connection as a network that goes away does: <see cref="Lost"/> is raised.
        /// </summary>
        public void Break()
        {
            try
            {
                _client.Client.Shutdown(SocketShutdown.Both);
            }
            catch (Exception)
            {
            }
        }

        public void Dispose()
        {
            _closed = true;
            _client.Dispose();
        }

        private void WatchConnection()
        {
            try
            {
                var buffer = new byte[64];
                while (_client.GetStream().Read(buffer, 0, buffer.Length) > 0)
                {
                }
            }
            catch (Exception)
            {
            }
            if (!_closed)
            {
                _closed = true;
                _client.Dispose();
                var lost = Lost;
                if (lost != null)
                    lost();
            }
        }

        private static string ReadLine(Stream stream)
        {
            var line = new StringBuilder();
            int b;
            while ((b = stream.ReadByte()) >= 0 && b != '\n')
                line.Append((char)b);
            return b < 0 ? null : line.ToString();
        }
    }
}
