// Stand-in for Urho.Forms.UrhoSurface: Show creates the Urho application and runs its Start (errors reach the caller); OnDestroy ends it. Nothing is drawn.
using System;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace Urho.Forms
{
    public class UrhoSurface : View
    {
        static Application application;

        public static Task<T> Show<T>(ApplicationOptions options) where T : Application
        {
            OnDestroy();
            var app = (T)Activator.CreateInstance(typeof(T), options);
            application = app;
            app.Run();
            return Task.FromResult(app);
        }

        public static void OnDestroy()
        {
            application?.End();
            application = null;
        }
    }
}
