// Stand-in for Xamarin.Essentials Preferences: the values are kept in preferences.json in the data folder.
using Newtonsoft.Json.Linq;

namespace Xamarin.Essentials
{
    public static class Preferences
    {
        const string fileName = "preferences.json";
        static readonly object locker = new object();

        public static string Get(string key, string defaultValue) => Get<string>(key, defaultValue);

        public static bool Get(string key, bool defaultValue) => Get<bool>(key, defaultValue);

        public static int Get(string key, int defaultValue) => Get<int>(key, defaultValue);

        public static void Set(string key, string value) => Set<string>(key, value);

        public static void Set(string key, bool value) => Set<bool>(key, value);

        public static void Set(string key, int value) => Set<int>(key, value);

        static T Get<T>(string key, T defaultValue)
        {
            lock (locker)
            {
                var values = DataFolder.ReadValues(fileName);
                return values.TryGetValue(key, out var value) ? value.ToObject<T>() : defaultValue;
            }
        }

        static void Set<T>(string key, T value)
        {
            lock (locker)
            {
                var values = DataFolder.ReadValues(fileName);
                // As on a phone, setting null removes the key.
                if (value == null)
                    values.Remove(key);
                else
                    values[key] = JToken.FromObject(value);
                DataFolder.WriteValues(fileName, values);
            }
        }
    }
}
