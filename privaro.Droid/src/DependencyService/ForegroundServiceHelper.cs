/*
 * Starts and stops SonicForegroundService from the application context. From SDK 26 the service
 * must be started with StartForegroundService, which obliges it to promote itself to the
 * foreground soon after. Older versions use a plain StartService. Stopping sends an intent for the
 * same service class.
 */
using Android.Content;
using Android.OS;
using AndroidX.Core.App;
using privaro.Interfaces;

[assembly: Xamarin.Forms.Dependency(typeof(privaro.Droid.DependencyService.ForegroundServiceHelper))]

namespace privaro.Droid.DependencyService
{
    public class ForegroundServiceHelper : IForegroundServiceHelper
    {
        public void StartSonicService()
        {
            var context = Android.App.Application.Context;
            var serviceIntent = new Intent(context, typeof(SonicForegroundService));
            if((int)Build.VERSION.SdkInt >= 26)
            {
                context?.StartForegroundService(serviceIntent);
            }
            else
            {
                context?.StartService(serviceIntent);
            }
        }

        public void StopSonicService()
        {
            var context = Android.App.Application.Context;

            if(context != null)
            {
                var intent = new Intent(context, typeof(SonicForegroundService));
                context.StopService(intent);
            }
        }
                
    }
}
