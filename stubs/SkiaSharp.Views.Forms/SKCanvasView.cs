// Stand-in for SkiaSharp.Views.Forms SKCanvasView: once sized, and on InvalidateSurface, it raises PaintSurface over a real SkiaSharp surface of its size in pixels of the stand-in phone's screen.
using System;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace SkiaSharp.Views.Forms
{
    public class SKCanvasView : View
    {
        public SKCanvasView()
        {
            SizeChanged += (sender, e) => InvalidateSurface();
        }

        public event EventHandler<SKPaintSurfaceEventArgs> PaintSurface;

        public void InvalidateSurface()
        {
            var density = DeviceDisplay.MainDisplayInfo.Density;
            var info = new SKImageInfo((int)Math.Ceiling(Width * density), (int)Math.Ceiling(Height * density));
            if (info.Width <= 0 || info.Height <= 0)
                return;
            using (var surface = SKSurface.Create(info))
            {
                PaintSurface?.Invoke(this, new SKPaintSurfaceEventArgs(surface, info));
            }
        }
    }

    public class SKPaintSurfaceEventArgs : EventArgs
    {
        public SKPaintSurfaceEventArgs(SKSurface surface, SKImageInfo info)
        {
            Surface = surface;
            Info = info;
        }

        public SKSurface Surface { get; }

        public SKImageInfo Info { get; }
    }

    public static class Extensions
    {
        public static SKRect ToSKRect(this Rectangle rect)
        {
            return new SKRect((float)rect.Left, (float)rect.Top, (float)rect.Right, (float)rect.Bottom);
        }
    }
}
