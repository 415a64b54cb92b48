/*
 * An image control that turns a tap into an OnGalleryImageTapped event whose argument is the
 * image's current Source. The constructor attaches a tap gesture recognizer, and the finalizer
 * detaches its handler.
 */
using System;
using Xamarin.Forms;

namespace privaro.CustomViews
{
    public class GalleryImage : Image
    {
        private TapGestureRecognizer _tapGestureRecognizer;

        public GalleryImage()
        {
            _tapGestureRecognizer = new TapGestureRecognizer();
            _tapGestureRecognizer.Tapped += OnTapGalleryImage;

            GestureRecognizers.Add(_tapGestureRecognizer);

            // Needs Application.Current to hold a GalleryImageStyle resource, since the dictionary
            // indexer throws on a missing key.
            this.Style = (Style)Application.Current.Resources["GalleryImageStyle"];
        }

        public event EventHandler<ImageSource> OnGalleryImageTapped;

        void OnTapGalleryImage(object sender, EventArgs e)
        {
            if (OnGalleryImageTapped != null)
            {
                OnGalleryImageTapped.Invoke(this, this.Source);
            }
        }

        ~GalleryImage()
        {
            if (_tapGestureRecognizer != null)
            {
                _tapGestureRecognizer.Tapped -= OnTapGalleryImage;
            }
        }
    }
}
