/*
 * Renders ToggleSwitch as a native Android Switch and keeps both sides in sync. Native
 * CheckedChange runs ControlValueChanged, which writes Checked into IsToggled and tints the track
 * with OnColor or OffColor. The element's Toggled event runs ElementToggled, which pushes
 * IsToggled back to the switch. The thumb is tinted with ThumbColor on attachment, and Dispose
 * detaches both handlers.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Widget;
using privaro.CustomViews;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using CheckedChangeEventArgs = Android.Widget.CompoundButton.CheckedChangeEventArgs;

[assembly: Xamarin.Forms.ExportRenderer(typeof(privaro.CustomViews.ToggleSwitch), typeof(privaro.Droid.Renderer.ToggleSwitchRenderer))]

namespace privaro.Droid.Renderer
{
    public class ToggleSwitchRenderer : ViewRenderer<ToggleSwitch, Android.Widget.Switch>
    {

        public ToggleSwitchRenderer(Context context) : base(context)
        {
        }
       
        protected override void OnElementChanged(ElementChangedEventArgs<ToggleSwitch> e)
        {

            // The switch and its handler are created before base.OnElementChanged, so Control
            // already exists for the base class and for the code below.
            if (Control == null)
            {
                var sw = new Android.Widget.Switch(Context);
                sw.CheckedChange += ControlValueChanged;
                SetNativeControl(sw);
            }

            base.OnElementChanged(e);
            if (e != null)
            {
                if (e.NewElement != null)
                {
                    // Setting Checked here raises CheckedChange only when the value changes, so the
                    // handler is also called directly to write the value back and apply the track color.
                    Control.Checked = e.NewElement.IsToggled;
                    ControlValueChanged(Control, EventArgs.Empty);
                }

            }

            if (Control != null)
            {
                this.Control.ThumbDrawable.SetTint(Element.ThumbColor.ToAndroid());
            }

            if (Element != null)
            {
                Element.Toggled += ElementToggled;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                Control.CheckedChange -= ControlValueChanged;
                if (Element != null)
                {
                    Element.Toggled -= ElementToggled;
                }
            }
            base.Dispose(disposing);
        }

        private void ControlValueChanged(object sender, EventArgs e)
        {
            // If this raises Toggled, ElementToggled sets Checked to the value it already holds,
            // which does not raise CheckedChange again, so the round trip stops here.
            Element.IsToggled = Control.Checked;

            if (Control.Checked)
            {
                SetColorFilter(this.Control.TrackDrawable, Element.OnColor.ToAndroid());

            }
            else
            {
                SetColorFilter(this.Control.TrackDrawable, Element.OffColor.ToAndroid());
            }
        }

        /// <summary>
        /// Android 10 (API 29) and later use BlendModeColorFilter, and earlier versions use the
        /// PorterDuffColorFilter equivalent. Both use Src mode so the drawable takes the given
        /// color. A null drawable is left untouched.
        /// </summary>
        static void SetColorFilter(Android.Graphics.Drawables.Drawable drawable, Android.Graphics.Color color)
        {
            if ((int)Build.VERSION.SdkInt >= 29)
            {
                if (drawable != null)
                {
                    drawable.SetColorFilter(new BlendModeColorFilter(color, BlendMode.Src));
                }
            }
            else
            {
                if (drawable != null)
                {
                    drawable.SetColorFilter(new PorterDuffColorFilter(color, PorterDuff.Mode.Src));
                }
            }
        }

        private void ElementToggled(object sender, ToggledEventArgs e)
        {
            // Applies changes made on the Forms side, such as setting IsToggled in code, to the
            // native switch.
            Control.Checked = Element.IsToggled;
        }


    }

}
