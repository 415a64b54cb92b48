using Android.OS;
using privaro.Interfaces;

namespace privaro.Droid.DependencyService
{
    public class CloseApplication : ICloseApplication
    {
        public void CloseApp()
        {

            // Kills the whole process immediately and skips any lifecycle callbacks.
            Process.KillProcess(Process.MyPid());
        }
    }
}
