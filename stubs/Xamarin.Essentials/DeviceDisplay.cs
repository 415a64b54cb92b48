// Stand-in for Xamarin.Essentials DeviceDisplay: the stand-in phone's screen, 1080 x 2340 pixels at density 2.625 (as Forms.Init tells Xamarin.Forms), held upright; it never turns, so MainDisplayInfoChanged is not raised.
using System;

namespace Xamarin.Essentials
{
    public static class DeviceDisplay
    {
        public static DisplayInfo MainDisplayInfo => new DisplayInfo(1080, 2340, 2.625, DisplayOrientation.Portrait);

        public static event EventHandler<DisplayInfoChangedEventArgs> MainDisplayInfoChanged;
    }

    public readonly struct DisplayInfo
    {
        public DisplayInfo(double width, double height, double density, DisplayOrientation orientation)
        {
            Width = width;
            Height = height;
            Density = density;
            Orientation = orientation;
        }

        public double Width { get; }

        public double Height { get; }

        public double Density { get; }

        public DisplayOrientation Orientation { get; }
    }

    public class DisplayInfoChangedEventArgs : EventArgs
    {
        public DisplayInfo DisplayInfo { get; }
    }

    public enum DisplayOrientation
    {
        Unknown,
        Portrait,
        Landscape
    }
}
