// Stand-in for Xamarin.Essentials Browser: the stand-in phone has no browser, so each address it is asked to open is added to browser.txt in the data folder.
using System;
using System.IO;
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
    public static class Browser
    {
        public static Task OpenAsync(Uri uri) => OpenAsync(uri, BrowserLaunchMode.SystemPreferred);

        public static Task OpenAsync(Uri uri, BrowserLaunchMode launchMode)
        {
            File.AppendAllText(DataFolder.GetPath("browser.txt"), uri + Environment.NewLine);
            return Task.CompletedTask;
        }
    }

    public enum BrowserLaunchMode
    {
        SystemPreferred
    }
}
