/*
 * Holds the single image shown by an image viewer, set once from the constructor and bindable
 * through ImageSource.
 */
using Xamarin.Forms;

namespace privaro.ViewModels
{
    public class ImageViewerViewModel : BaseViewModel
    {
        private ImageSource _imageSource;

        public ImageSource ImageSource
        {
            get => _imageSource;
            set
            {
                _imageSource = value;
                OnPropertyChanged(nameof(ImageSource));
            }
        }

        /// <summary>
        /// For Image Viewer.
        /// </summary>
        /// <param name="imageSource">ImageSource is image.</param>
        public ImageViewerViewModel(ImageSource imageSource)
        {
            ImageSource = imageSource;
        }
    }
}
