/*
 * An image button that serves as a radio option: setting IsSelected records the flag and swaps
 * between the checked and unchecked image files.
 */
using privaro.Interfaces;
using Xamarin.Forms;

namespace privaro.CustomViews
{
    public class RadioButton : ImageButton, IRadioOption
    {
        bool _isSelected;

        public int Value { get; set; }

        public bool IsSelected
        {
            get { return _isSelected; }
            set
            {
                _isSelected = value;
                Source = value ? "ic_radio_btn_checked.png" : "ic_radio_btn_unchecked.png";
            }
        }
    }
}
