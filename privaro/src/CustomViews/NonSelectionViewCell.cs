/*
 * A ViewCell subclass with no added members; its constructor only calls the base constructor.
 */
using Xamarin.Forms;

namespace privaro.CustomViews
{
    public class NonSelectionViewCell : ViewCell
    {
        public NonSelectionViewCell() : base()
        {
        }
    }
}
