// Stands in for the scanner device's preview images: writes the small PNG images the simulated scanner hands out.
using System;
using System.IO;
using System.IO.Compression;

namespace Brimeto.Brasatec.Driver.CSharpDrivers.XSeries.Simulator
{
    /// <summary>
    /// Encodes an RGB picture as a PNG file (8 bits per channel, no filter, zlib-wrapped deflate).
    /// </summary>
    internal static class PngImage
    {
        private static readonly uint[] CrcTable = MakeCrcTable();

        /// <summary>
        /// A picture of <paramref name="width"/> x <paramref name="height"/> whose colour at each
        /// pixel is given by <paramref name="pixel"/> (x, y) as 0xRRGGBB.
        /// </summary>
        public static byte[] Encode(int width, int height, Func<int, int, int> pixel)
        {
            var raw = new byte[height * (1 + width * 3)];
            var i = 0;
            for (var y = 0; y < height; y++)
            {
                raw[i++] = 0;
                for (var x = 0; x < width; x++)
                {
                    var rgb = pixel(x, y);
                    raw[i++] = (byte)(rgb >> 16);
                    raw[i++] = (byte)(rgb >> 8);
                    raw[i++] = (byte)rgb;
                }
            }

            using (var png = new MemoryStream())
            {
                png.Write(new byte[] { 0x89, 0x50, 0x4E, 0x47, 0x0D, 0x0A, 0x1A, 0x0A }, 0, 8);
                var header = new byte[13];
                PutUInt32(header, 0, (uint)width);
                PutUInt32(header, 4, (uint)height);
                header[8] = 8;
                header[9] = 2;
                WriteChunk(png, "IHDR", header);
                WriteChunk(png, "IDAT", Zlib(raw));
                WriteChunk(png, "IEND", new byte[0]);
                return png.ToArray();
            }
        }

        private static byte[] Zlib(byte[] data)
        {
            using (var output = new MemoryStream())
            {
                output.WriteByte(0x78);
                output.WriteByte(0x9C);
                using (var deflate = new DeflateStream(output, CompressionLevel.Optimal, true))
                {
                    deflate.Write(data, 0, data.Length);
                }
                uint a = 1, b = 0;
                foreach (var d in data)
                {
                    a = (a + d) % 65521;
                    b = (b + a) % 65521;
                }
                var adler = new byte[4];
                PutUInt32(adler, 0, (b << 16) | a);
                output.Write(adler, 0, 4);
                return output.ToArray();
            }
        }

        private static void WriteChunk(Stream png, string type, byte[] data)
        {
            var chunk = new byte[data.Length + 12];
            PutUInt32(chunk, 0, (uint)data.Length);
            for (var i = 0; i < 4; i++)
                chunk[4 + i] = (byte)type[i];
            Array.Copy(data, 0, chunk, 8, data.Length);
            var crc = 0xFFFFFFFFu;
            for (var i = 4; i < data.Length + 8; i++)
                crc = CrcTable[(crc ^ chunk[i]) & 0xFF] ^ (crc >> 8);
            PutUInt32(chunk, data.Length + 8, crc ^ 0xFFFFFFFFu);
            png.Write(chunk, 0, chunk.Length);
        }

        private static void PutUInt32(byte[] buffer, int offset, uint value)
        {
            buffer[offset] = (byte)(value >> 24);
            buffer[offset + 1] = (byte)(value >> 16);
            buffer[offset + 2] = (byte)(value >> 8);
            buffer[offset + 3] = (byte)value;
        }

        private static uint[] MakeCrcTable()
        {
            var table = new uint[256];
            for (uint n = 0; n < 256; n++)
            {
                var c = n;
                for (var k = 0; k < 8; k++)
                    c = (c & 1) != 0 ? 0xEDB88320u ^ (c >> 1) : c >> 1;
                table[n] = c;
            }
            return table;
        }
    }
}
