// Stand-in for Xamarin.Essentials SecureStorage: the values are kept in securestorage.json in the data folder (unencrypted).
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
    public static class SecureStorage
    {
        const string fileName = "securestorage.json";
        static readonly object locker = new object();

        public static Task<string> GetAsync(string key)
        {
            lock (locker)
            {
                var values = DataFolder.ReadValues(fileName);
                return Task.FromResult(values.TryGetValue(key, out var value) ? (string)value : null);
            }
        }

        public static Task SetAsync(string key, string value)
        {
            lock (locker)
            {
                var values = DataFolder.ReadValues(fileName);
                values[key] = value;
                DataFolder.WriteValues(fileName, values);
            }
            return Task.CompletedTask;
        }
    }
}
