using System;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace privaro.Extensions
{
    /// <summary>
    /// This class is to add extensions to VisualElement
    /// </summary>
    public static class ViewExtensions
    {
        /// <summary>
        /// This method is to add color animation to view. 
        /// This can be usefull for color animation based on propery change and used inside behavior of View.
        /// </summary>
        /// <param name="self">Object of type <see cref="Xamarin.Forms.VisualElement"/> </param>
        /// <param name="fromColor">**Start** <see cref="Xamarin.Forms.Color"/> </param>
        /// <param name="toColor">**End** <see cref="Xamarin.Forms.Color"/> </param>
        /// <param name="callback">Action with Color, on completion</param>
        /// <param name="length">animation length, <see langword="uint "/> type</param>
        /// <param name="easing">Expression for animation,,,default linear, <see cref="Xamarin.Forms.Easing"/> value</param>
        /// <returns>On completion of animation, a <see cref="System.Threading.Tasks.Task"/> with <see langword="bool "/></returns>
        public static Task<bool> ColorTo(this VisualElement self, Color fromColor, Color toColor, Action<Color> callback, uint length = 250, Easing easing = null)
        {
            // Linear blend per channel: t=0 gives fromColor and t=1 gives toColor; at t=0.5 a red
            // channel going from 0 to 1 is 0.5.
            Func<double, Color> transform = (t) =>
                Color.FromRgba(fromColor.R + t * (toColor.R - fromColor.R),
                fromColor.G + t * (toColor.G - fromColor.G),
                fromColor.B + t * (toColor.B - fromColor.B),
                fromColor.A + t * (toColor.A - fromColor.A));

            // The fixed name "ColorTo" lets CancelAnimation abort it; starting a new one on the
            // same element replaces the running one.
            return ColorAnimation(self, "ColorTo", transform, callback, length, easing);
        }

        /// <summary>
        /// This method is to cancel any pending animations on the View object.
        /// </summary>
        /// <param name="self">Object of <see cref="Xamarin.Forms.VisualElement"/> type</param>
        public static void CancelAnimation(this VisualElement self)
        {
            // Only animations started through ColorTo are stopped; others are left running.
            self.AbortAnimation("ColorTo");
        }

        static Task<bool> ColorAnimation(VisualElement element, string name, Func<double, Color> transform, Action<Color> callback, uint length, Easing easing)
        {
            // A null easing falls back to linear.
            easing = easing ?? Easing.Linear;
            var taskCompletionSource = new TaskCompletionSource<bool>();
            // A 16 ms step gives about 60 frames a second; the finish callback's flag says whether
            // the animation was cancelled.
            element.Animate<Color>(name, transform, callback, 16, length, easing, (v, c) => taskCompletionSource.SetResult(c));
            // The task finishes only when the finish callback runs, so the caller awaits the whole
            // animation.
            return taskCompletionSource.Task;
        }
    }
}
