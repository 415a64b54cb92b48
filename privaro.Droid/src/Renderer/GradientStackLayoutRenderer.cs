/*
 * Paints a two-color linear gradient behind the children of a GradientStackLayout.
 * OnElementChanged copies the start color, end color and orientation from the Forms element into
 * the renderer's properties. DispatchDraw reads them on every draw to build the shader, spanning
 * the full width for horizontal stacks and the full height for vertical ones.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using privaro.CustomViews;
using Xamarin.Forms.Platform.Android;
using Color = Xamarin.Forms.Color;

[assembly: Xamarin.Forms.ExportRenderer(typeof(privaro.CustomViews.GradientStackLayout), typeof(privaro.Droid.Renderer.GradientStackLayoutRenderer))]


namespace privaro.Droid.Renderer
{
    public class GradientStackLayoutRenderer:VisualElementRenderer<Xamarin.Forms.StackLayout>
    {
        Color StartColor { get; set; }
        Color EndColor { get; set; }

        bool IsOrientationHorizontal { get; set; }

        public GradientStackLayoutRenderer(Context ctx): base(ctx)
        {
        }

        /// <summary>
        /// The gradient is painted before base.DispatchDraw, so the child views are drawn on top of
        /// it.
        /// </summary>
        protected override void DispatchDraw(Canvas canvas)
        {
            LinearGradient gradient;
            if (IsOrientationHorizontal)
            {
                // For a 300-pixel-wide layout this shades from StartColor at x=0 to EndColor at
                // x=300 along the top edge; each column has a single color.
                gradient = new LinearGradient(0, 0, Width, 0, StartColor.ToAndroid(), EndColor.ToAndroid(),
                       Shader.TileMode.Mirror);
            }
            else
            {
                gradient = new LinearGradient(0, 0, 0, Height, StartColor.ToAndroid(), EndColor.ToAndroid(),
                                    Shader.TileMode.Mirror);
            }          
      

            // Dithering reduces visible banding between close gradient colors.
            Paint paint = new Paint
            {
                Dither = true,
            };
            paint.SetShader(gradient);

            if (canvas != null)
            {

                // DrawPaint fills the entire clip area of the canvas with the shader.
                canvas.DrawPaint(paint);
            }

            base.DispatchDraw(canvas);
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Xamarin.Forms.StackLayout> e)
        {
            base.OnElementChanged(e);

            if (e != null && e.NewElement != null)
            {
                try {
                    var gStackControl = e.NewElement as GradientStackLayout;
                    StartColor = gStackControl.StartColor;
                    EndColor = gStackControl.EndColor;
                    IsOrientationHorizontal = gStackControl.Orientation == Xamarin.Forms.StackOrientation.Horizontal;
                } catch(Exception) 
                {} 
            }
        }
    }
}
