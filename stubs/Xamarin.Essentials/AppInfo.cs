// Stand-in for Xamarin.Essentials AppInfo: the facts of the app package installed on the stand-in phone.
namespace Xamarin.Essentials
{
    public static class AppInfo
    {
        public static string Name => "privaro";

        public static string VersionString => "1.0";

        public static string BuildString => "1";
    }
}
