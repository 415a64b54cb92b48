// Stand-in for Xamarin.Essentials Platform (an Android-only member): the application context, which the Android stand-in gives.
namespace Xamarin.Essentials
{
    public static class Platform
    {
        public static Android.Content.Context AppContext => Android.App.Application.Context;
    }
}
