using Xamarin.Forms;

namespace privaro.CustomViews
{
    /// <summary>
    /// Custom entry control that removes the underline in Android and border in
    /// UWP which gets presented by default.
    /// </summary>
    public class BorderlessEntry : Entry
    {
    }
}
