// Stand-in helper: the data folder (setting PRIVARO_DATA, default "data" under the current directory) where the Essentials stand-ins keep their files.
using System.IO;
using Newtonsoft.Json.Linq;

namespace Xamarin.Essentials
{
    internal static class DataFolder
    {
        internal static string GetPath(string name)
        {
            var folder = Android.StandInDevice.DataFolder;
            Directory.CreateDirectory(folder);
            return Path.Combine(folder, name);
        }

        internal static JObject ReadValues(string name)
        {
            var path = GetPath(name);
            return File.Exists(path) ? JObject.Parse(File.ReadAllText(path)) : new JObject();
        }

        internal static void WriteValues(string name, JObject values)
        {
            File.WriteAllText(GetPath(name), values.ToString());
        }
    }
}
