/*
 * Renders BorderlessEntry as the standard Android entry, replacing the native background with a
 * transparent drawable so no underline or box is drawn.
 */
using Android.Content;
using Android.Graphics.Drawables;
using privaro.CustomViews;
using Xamarin.Forms.Platform.Android;
using Color = Android.Graphics.Color;

[assembly: Xamarin.Forms.ExportRenderer(typeof(privaro.CustomViews.BorderlessEntry), typeof(privaro.Droid.Renderer.BorderlessEntryRenderer))]

namespace privaro.Droid.Renderer
{
    public class BorderlessEntryRenderer : EntryRenderer
    {
        public BorderlessEntryRenderer(Context ctx): base(ctx)
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Xamarin.Forms.Entry> e)
        {
            base.OnElementChanged(e);
            if (e != null)
            {
                // The background is replaced only on first attachment; a renderer reused for
                // another element keeps its existing background.
                if (e.OldElement == null)
                {
                    Control.Background = new ColorDrawable(Color.Transparent);
                }
            }
        }
    }
}
