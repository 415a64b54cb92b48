/*
 * Renders CustomEditor as the native editor with a transparent background and forwards native
 * focus changes to the Forms element. OnElementChanged stores the element and subscribes to the
 * control's FocusChange. FocusValueChanged then passes HasFocus to SetEditorFocusChanged, and
 * Dispose removes the subscription.
 */
using Android.Content;
using Android.Graphics.Drawables;
using Android.Views;
using privaro.CustomViews;
using Xamarin.Forms.Platform.Android;
using Color = Android.Graphics.Color;

[assembly: Xamarin.Forms.ExportRenderer(typeof(privaro.CustomViews.CustomEditor), typeof(privaro.Droid.Renderer.CustomEditorRenderer))]

namespace privaro.Droid.Renderer
{
    public class CustomEditorRenderer : EditorRenderer
    {
        /// <summary>
        /// Element that receives focus notifications; set only when the new element is a
        /// CustomEditor.
        /// </summary>
        CustomEditor _customEditor;
        public CustomEditorRenderer(Context ctx): base(ctx)
        {
        }
        protected override void OnElementChanged(Xamarin.Forms.Platform.Android.ElementChangedEventArgs<Xamarin.Forms.Editor> e)
        {
            base.OnElementChanged(e);
            if (e != null)
            {
                if (e.NewElement is CustomEditor customEditor)
                {
                    _customEditor = customEditor;
                }
            }
            if (Control != null)
            {
                Control.Background = new ColorDrawable(Color.Transparent);
                Control.FocusChange += FocusValueChanged;
            }
        }
        
        public void FocusValueChanged(object sender, View.FocusChangeEventArgs e)
        {
            if(e != null)
            {
                // HasFocus is true when the native view gains focus and false when it loses it.
                _customEditor.SetEditorFocusChanged(e.HasFocus);
            }

        }

       
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                Control.FocusChange -= FocusValueChanged;
            }
            base.Dispose(disposing);
        }

    }
}
