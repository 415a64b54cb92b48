/*
 * Gives a ShadowFrame whose HasShadow is set either a drawable shadow or a raised elevation. When
 * UseAssetShadow is true, the background is replaced by the boxshadow drawable resource. Otherwise
 * elevation 30 with no translation lets the platform draw the shadow.
 */
using Android.Content;
using privaro.CustomViews;
using Xamarin.Forms.Platform.Android;

[assembly: Xamarin.Forms.ExportRenderer(typeof(privaro.CustomViews.ShadowFrame), typeof(privaro.Droid.Renderer.ShadowFrameRenderer))]

namespace privaro.Droid.Renderer
{
    class ShadowFrameRenderer : Xamarin.Forms.Platform.Android.AppCompat.FrameRenderer
    {
        public ShadowFrameRenderer(Context context) : base(context)
        {

        }

        protected override void OnElementChanged(ElementChangedEventArgs<Xamarin.Forms.Frame> e)
        {
            base.OnElementChanged(e);

            if (e.NewElement != null)
            {
                var customControl = e.NewElement as ShadowFrame;
                if (customControl != null && customControl.HasShadow)
                {
                    if (customControl.UseAssetShadow)
                    {
                        SetBackgroundResource(Resource.Drawable.boxshadow);
                    }
                    else
                    {
                        // Z is elevation plus translationZ, so SetZ(30) with TranslationZ 0 agrees
                        // with Elevation 30.
                        this.Elevation = 30f;
                        this.TranslationZ = 0;
                        this.SetZ(30f);
                    }
                }

            }
        }
    }
}
