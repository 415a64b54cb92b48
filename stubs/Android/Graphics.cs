// Stands in for Android.Graphics and Android.Graphics.Drawables: colours, paints, shaders, colour filters, drawables.
using System;
using System.Collections.Generic;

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
            Clamp,
            Repeat,
            Mirror
        }
    }

    public class LinearGradient : Shader
    {
        public LinearGradient(float x0, float y0, float x1, float y1, Color color0, Color color1, TileMode tile)
        {
            X0 = x0;
            Y0 = y0;
            X1 = x1;
            Y1 = y1;
            Color0 = color0;
            Color1 = color1;
            Tile = tile;
        }

        public float X0 { get; }

        public float Y0 { get; }

        public float X1 { get; }

        public float Y1 { get; }

        public Color Color0 { get; }

        public Color Color1 { get; }

        public TileMode Tile { get; }
    }

    public class Paint : Java.Lang.Object
    {
        public bool Dither { get; set; }

        public Shader Shader { get; private set; }

        public Shader SetShader(Shader shader)
        {
            Shader = shader;
            return shader;
        }
    }

    /// <summary>
    /// A drawing surface; it keeps the paints drawn on it, in order.
    /// </summary>
    public class Canvas : Java.Lang.Object
    {
        public IList<Paint> Painted { get; } = new List<Paint>();

        public void DrawPaint(Paint paint)
        {
            Painted.Add(paint);
        }
    }

    public class ColorFilter : Java.Lang.Object
    {
        protected ColorFilter(int color)
        {
            Color = color;
        }

        public int Color { get; }
    }

    public enum BlendMode
    {
        Src = 2
    }

    public class BlendModeColorFilter : ColorFilter
    {
        public BlendModeColorFilter(int color, BlendMode mode) : base(color)
        {
            Mode = mode;
        }

        public BlendMode Mode { get; }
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
        public PorterDuffColorFilter(Color color, PorterDuff.Mode mode) : base(color)
        {
            Mode = mode;
        }

        public PorterDuff.Mode Mode { get; }
    }
}

namespace Android.Graphics.Drawables
{
    public class Drawable : Java.Lang.Object
    {
        public int? Tint { get; private set; }

        public ColorFilter ColorFilter { get; private set; }

        public void SetTint(int tintColor)
        {
            Tint = tintColor;
        }

        public void SetColorFilter(ColorFilter colorFilter)
        {
            ColorFilter = colorFilter;
        }
    }

    public class ColorDrawable : Drawable
    {
        public ColorDrawable(Color color)
        {
            Color = color;
        }

        public Color Color { get; }
    }
}
