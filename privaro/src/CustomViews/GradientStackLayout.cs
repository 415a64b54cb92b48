/*
 * A stack layout that carries two plain colour properties and has no behaviour of its own.
 */
using Xamarin.Forms;

namespace privaro.CustomViews
{
    public class GradientStackLayout : StackLayout
    {
        public Color StartColor { get; set; }
        public Color EndColor { get; set; }

        public GradientStackLayout()
        {
        }
    }
}
