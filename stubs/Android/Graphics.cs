// Stands in for Android.Graphics and Android.Graphics.Drawables: colours, paints, shaders, colour filters, drawables.

namespace Android.Graphics
{
    public struct Color
    {
        public Color(int argb)
        {
            A = (byte)(argb >> 24);
            R = (byte)(argb >> 16);
            G = (byte)(argb >> 8);
            B = (byte)argb;
        }

        public Color(byte r, byte g, byte b, byte a)
        {
            R = r;
            G = g;
            B = b;
            A = a;
        }

        public byte A { get; }

        public byte R { get; }

        public byte G { get; }

        public byte B { get; }

        public static Color Transparent => new Color(0);

        public int ToArgb()
        {
            return (A << 24) | (R << 16) | (G << 8) | B;
        }

        public static implicit operator int(Color color)
        {
            return color.ToArgb();
        }
    }

    public class Shader : Java.Lang.Object
    {
        public enum TileMode
        {
            Mirror
        }
    }

    public class LinearGradient : Shader
    {
        public LinearGradient(float x0, float y0, float x1, float y1, Color color0, Color color1, TileMode tile)
        {
        }
    }

    public class Paint : Java.Lang.Object
    {
        public bool Dither { get; set; }

        public Shader SetShader(Shader shader)
        {
            return shader;
        }
    }

    /// <summary>
    /// A drawing surface; there is no screen, so nothing drawn on it shows.
    /// </summary>
    public class Canvas : Java.Lang.Object
    {
        public void DrawPaint(Paint paint)
        {
        }
    }

    public class ColorFilter : Java.Lang.Object
    {
        protected ColorFilter()
        {
        }
    }

    public enum BlendMode
    {
        Src = 2
    }

    public class BlendModeColorFilter : ColorFilter
    {
        public BlendModeColorFilter(int color, BlendMode mode)
        {
        }
    }

    public static class PorterDuff
    {
        public enum Mode
        {
            Src = 1
        }
    }

    public class PorterDuffColorFilter : ColorFilter
    {
        public PorterDuffColorFilter(Color color, PorterDuff.Mode mode)
        {
        }
    }
}

namespace Android.Graphics.Drawables
{
    public class Drawable : Java.Lang.Object
    {
        public void SetTint(int tintColor)
        {
        }

        public void SetColorFilter(ColorFilter colorFilter)
        {
        }
    }

    public class ColorDrawable : Drawable
    {
        public ColorDrawable(Color color)
        {
        }
    }
}
