/*
 * Sets the Android background of each NavigationPage to the background color of its first page
 * when the renderer first receives an element. Any exception is caught and logged instead of
 * propagated. For example, a navigation page with no pages makes First throw.
 */
using privaro.Utility;
using Xamarin.Forms.Platform.Android;
using Xamarin.Forms.Platform.Android.AppCompat;
using System;
using System.Linq;
using Android.Content;
using Xamarin.Forms;

[assembly: Xamarin.Forms.ExportRenderer(typeof(Xamarin.Forms.NavigationPage), typeof(privaro.Droid.Renderer.NavPageRenderer))]

namespace privaro.Droid.Renderer
{
    public class NavPageRenderer:NavigationPageRenderer
    {
        private NavigationPage FormsControl { get; set; }

        public NavPageRenderer(Context context) : base(context)
        {
        }

        protected override void OnElementChanged(Xamarin.Forms.Platform.Android.ElementChangedEventArgs<NavigationPage> e)
        {
            base.OnElementChanged(e);

            // Skips calls that replace an earlier element and calls with no element, so the color
            // is set once per attachment.
            if (e.OldElement != null || Element == null)
            {
                return;
            }

            try
            {
                this.FormsControl = Element;
                var page = FormsControl.Pages.First();
                if (page != null)
                {
                    this.SetBackgroundColor(page.BackgroundColor.ToAndroid());
                }

            }
            catch (Exception ex)
            {

                LogUtils.Log("NaviPageRenderer:OnElementChanged Excepton:"+ex.Message);
            }
        }


        
       
    }
}
