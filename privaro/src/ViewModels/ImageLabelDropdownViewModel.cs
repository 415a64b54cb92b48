/*
 * Extends the dropdown with an image for the current selection: after the base class marks
 * matching items, the override copies the image name of the first marked item into
 * SelectedOptionImage.
 */
using privaro.Constants;
using privaro.Models;
using System.Linq;

namespace privaro.ViewModels
{
    public class ImageLabelDropdownViewModel: DropdownViewModel
    {
        private string _selectedOptionImage;
        public string SelectedOptionImage
        {
            get => _selectedOptionImage;
            set
            {
                _selectedOptionImage = value;
                OnPropertyChanged(nameof(SelectedOptionImage));
            }
        }

        public ImageLabelDropdownViewModel() : base()
        {
            // Set after the base constructor, which first sets the view type to Standard.
            this._dropdownViewType = Constant.DropdownViewType.ImageText;
        }

        public override void UpdateSelectedOption(DropdownItem selectedOption)
        {
            if (selectedOption != null)
            {
                base.UpdateSelectedOption(selectedOption);
                // More than one item is marked selected when titles repeat; the first one's
                // image is shown.
                DropdownItem selectedItem = DropdownOptions.FirstOrDefault((option) => option.IsSelected);
                // When the chosen title matches no option, nothing is marked and the previous
                // image stays.
                if (selectedItem != null)
                {
                    SelectedOptionImage = selectedItem.ImageName;
                }
            }
        }
    }
}
