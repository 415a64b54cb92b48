// Stand-in for Xamarin.Essentials DeviceInfo: the stand-in phone's facts (Android 11, as StandInDevice.SdkInt); its platform is Android once Xamarin.Forms runs on the Android stand-in, Unknown off a device.
using System;
using Xamarin.Forms;

namespace Xamarin.Essentials
{
    public static class DeviceInfo
    {
        public static string Model => "Stand-in phone";

        public static string VersionString => "11";

        public static DeviceIdiom Idiom => DeviceIdiom.Phone;

        public static DevicePlatform Platform
        {
            get
            {
                try
                {
                    return Device.RuntimePlatform == Device.Android ? DevicePlatform.Android : DevicePlatform.Unknown;
                }
                catch (InvalidOperationException)
                {
                    // Xamarin.Forms has not been started on a platform.
                    return DevicePlatform.Unknown;
                }
            }
        }
    }

    public enum DevicePlatform
    {
        Unknown,
        Android
    }

    public enum DeviceIdiom
    {
        Phone
    }
}
