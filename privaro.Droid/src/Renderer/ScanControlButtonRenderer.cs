/*
 * Renders ScanControlButton as a single-line native button whose text is cut with a trailing
 * ellipsis and whose text color follows the enabled state. CheckAndUpdateTextColor applies both
 * when the element attaches and again whenever IsEnabled changes. It picks ActiveTextColor when
 * the button is enabled and DisabledTextColor otherwise.
 */
using System.ComponentModel;
using Android.Content;
using Android.Text;
using Android.Widget;
using privaro.CustomViews;
using Xamarin.Forms.Platform.Android;

[assembly: Xamarin.Forms.ExportRenderer(typeof(privaro.CustomViews.ScanControlButton), typeof(privaro.Droid.Renderer.ScanControlButtonRenderer))]

namespace privaro.Droid.Renderer
{
    public class ScanControlButtonRenderer : ButtonRenderer
    {
        public ScanControlButtonRenderer(Context context) : base(context)
        {
        }

        protected override void OnElementChanged(Xamarin.Forms.Platform.Android.ElementChangedEventArgs<Xamarin.Forms.Button> e)
        {
            base.OnElementChanged(e);
            CheckAndUpdateTextColor();

        }
        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);
            if (e != null)
            {
                // Only IsEnabled triggers a refresh here; other property changes are handled by
                // the base renderer alone.
                if (e.PropertyName == "IsEnabled")
                {
                    CheckAndUpdateTextColor();
                }
            }
        }

        private void CheckAndUpdateTextColor()
        {
            if (Control != null)
            {
                if (Element is ScanControlButton scbutton)
                {
                    // Line limit and ellipsis are reapplied on every refresh, so a long label
                    // stays on one line ending in an ellipsis.
                    Control.SetMaxLines(1);
                    Control.Ellipsize = TextUtils.TruncateAt.End;
                    Control.SetTextColor(scbutton.IsEnabled ? scbutton.ActiveTextColor.ToAndroid() : scbutton.DisabledTextColor.ToAndroid()) ;
                } 
            }
        }

    }
    
}
