using System;
using SkiaSharp;
using SkiaSharp.Views.Forms;
using Xamarin.Forms;

namespace privaro.CustomViews
{
    /// <summary>
    /// Ring drawn clockwise from the top. Progress is the filled fraction, clamped to 0–1; the
    /// stroke runs from ProgressStartColor to ProgressEndColor. Any change redraws the ring.
    /// </summary>
    public class CircleCountdown : SKCanvasView
    {
        public static readonly BindableProperty ProgressProperty = BindableProperty.Create(nameof(Progress), typeof(float), typeof(CircleCountdown), 0f, propertyChanged: OnDrawingPropertyChanged);
        public static readonly BindableProperty StrokeWidthProperty = BindableProperty.Create(nameof(StrokeWidth), typeof(float), typeof(CircleCountdown), 10f, propertyChanged: OnDrawingPropertyChanged);
        public static readonly BindableProperty ProgressStartColorProperty = BindableProperty.Create(nameof(ProgressStartColor), typeof(Color), typeof(CircleCountdown), Color.White, propertyChanged: OnDrawingPropertyChanged);
        public static readonly BindableProperty ProgressEndColorProperty = BindableProperty.Create(nameof(ProgressEndColor), typeof(Color), typeof(CircleCountdown), Color.White, propertyChanged: OnDrawingPropertyChanged);

        public float Progress
        {
            get => (float)GetValue(ProgressProperty);
            set => SetValue(ProgressProperty, value);
        }

        public float StrokeWidth
        {
            get => (float)GetValue(StrokeWidthProperty);
            set => SetValue(StrokeWidthProperty, value);
        }

        public Color ProgressStartColor
        {
            get => (Color)GetValue(ProgressStartColorProperty);
            set => SetValue(ProgressStartColorProperty, value);
        }

        public Color ProgressEndColor
        {
            get => (Color)GetValue(ProgressEndColorProperty);
            set => SetValue(ProgressEndColorProperty, value);
        }

        public CircleCountdown()
        {
            PaintSurface += OnPaintSurface;
        }

        static void OnDrawingPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            (bindable as CircleCountdown)?.InvalidateSurface();
        }

        void OnPaintSurface(object sender, SKPaintSurfaceEventArgs e)
        {
            SKCanvas canvas = e.Surface.Canvas;
            canvas.Clear();

            float progress = Math.Max(0f, Math.Min(1f, Progress));
            if (progress <= 0f)
            {
                return;
            }

            // The stroke is centred on the arc, so the arc is inset by half the stroke to stay
            // inside the view.
            float inset = StrokeWidth / 2;
            var arcRect = new SKRect(inset, inset, e.Info.Width - inset, e.Info.Height - inset);

            using (var paint = new SKPaint { Style = SKPaintStyle.Stroke, StrokeWidth = StrokeWidth, IsAntialias = true })
            {
                // The sweep gradient starts at 3 o'clock; it is turned to start at the top with
                // the arc.
                paint.Shader = SKShader.CreateSweepGradient(new SKPoint(arcRect.MidX, arcRect.MidY),
                                                            new[] { ToSKColor(ProgressStartColor), ToSKColor(ProgressEndColor) },
                                                            null,
                                                            SKMatrix.CreateRotationDegrees(-90, arcRect.MidX, arcRect.MidY));
                canvas.DrawArc(arcRect, -90, 360 * progress, false, paint);
            }
        }

        static SKColor ToSKColor(Color color)
        {
            return new SKColor((byte)(color.R * 255), (byte)(color.G * 255), (byte)(color.B * 255), (byte)(color.A * 255));
        }
    }
}
