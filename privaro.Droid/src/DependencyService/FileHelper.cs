/*
 * Returns the absolute path of the app-specific external files directory, or null when that
 * directory is unavailable.
 */
using privaro.Interfaces;

[assembly: Xamarin.Forms.Dependency(typeof(privaro.Droid.DependencyService.FileHelper))]

namespace privaro.Droid.DependencyService
{
    public class FileHelper : IFileHelper
    {
        public string GetExternalDirectoryPath()
        {
            return Android.App.Application.Context.GetExternalFilesDir(null)?.AbsolutePath;
        }
    }
}
