using Xamarin.Essentials;

namespace LorbeVio.Platforms.Mobile
{
    public static class DisplayOrientationExtensions
    {
        public static DeviceOrientation GetDeviceOrientation(this DisplayOrientation orientation)
        {
            switch (orientation)
            {
                case DisplayOrientation.Portrait:
                    return DeviceOrientation.Portrait;
                case DisplayOrientation.Landscape:
                    return DeviceOrientation.Landscape;
                default:
                    return DeviceOrientation.Unknown;
            }
        }
    }
}
