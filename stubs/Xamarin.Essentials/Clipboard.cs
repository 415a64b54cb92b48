// Stand-in for Xamarin.Essentials Clipboard: the stand-in phone's clipboard is the file clipboard.txt in the data folder.
using System.IO;
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
    public static class Clipboard
    {
        public static Task SetTextAsync(string text)
        {
            File.WriteAllText(DataFolder.GetPath("clipboard.txt"), text ?? string.Empty);
            return Task.CompletedTask;
        }
    }
}
