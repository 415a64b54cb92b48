/*
 * Ends the app by killing its own process, which skips any normal activity shutdown.
 */
using Android.OS;
using privaro.Interfaces;

[assembly: Xamarin.Forms.Dependency(typeof(privaro.Droid.DependencyService.CloseApplication))]

namespace privaro.Droid.DependencyService
{
    public class CloseApplication : ICloseApplication
    {
        public void CloseApp()
        {

            Process.KillProcess(Process.MyPid());
        }
    }
}
