// Stand-in for Xamarin.Essentials FileSystem: the app's data directory is the folder AppData in the data folder.
using System.IO;

namespace Xamarin.Essentials
{
    public static class FileSystem
    {
        public static string AppDataDirectory => Directory.CreateDirectory(DataFolder.GetPath("AppData")).FullName;
    }
}
