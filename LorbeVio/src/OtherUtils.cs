/*
 * NameHash turns a string into its MD5 digest, written as 32 uppercase hex characters, and
 * FileCache uses it to name log files. Reachable reports internet access only when the
 * connectivity plugin says a network is connected and a fixed remote host also responds.
 */
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using Plugin.Connectivity;

namespace LorbeVio
{
    public class NameHash
    {
        public static string CreateMD5(string input)
        {
            // Use input string to calculate MD5 hash
            using (MD5 md5 = System.Security.Cryptography.MD5.Create())
            {
                // ASCII encoding turns non-ASCII characters into '?', so inputs that differ only
                // in such characters hash the same.
                byte[] inputBytes = System.Text.Encoding.ASCII.GetBytes(input);
                byte[] hashBytes = md5.ComputeHash(inputBytes);

                // Convert the byte array to hexadecimal string
                StringBuilder sb = new StringBuilder();
                for (int i = 0; i < hashBytes.Length; i++)
                {
                    // "X2" gives two uppercase hex digits per byte. The 16-byte digest becomes 32
                    // characters, for example 0x0A becomes "0A".
                    sb.Append(hashBytes[i].ToString("X2"));
                }
                return sb.ToString();
            }
        }
    }

    public static class Reachable
    {
        public const string GoogleHostAddress = "https://www.google.com";

        public static async Task<bool> IsInternetvailableAsync()
        {
            bool reachable = false;
            // The remote check runs only when a connection is reported, probing port 80 with a
            // 5000 ms timeout.
            if (CrossConnectivity.Current.IsConnected)
            {
                //Data Mustreach Google
                reachable = await CrossConnectivity.Current.IsRemoteReachable(GoogleHostAddress, 80, 5 * 1000).ConfigureAwait(false);
            }
            return reachable;
        }
    }
}
