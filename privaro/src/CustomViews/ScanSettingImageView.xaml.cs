/*
 * An Image that re-raises taps through its own event and dims itself to half opacity while
 * disabled.
 */
using Xamarin.Forms;
using System;
using System.ComponentModel;

namespace privaro.CustomViews
{
    public class ScanSettingImageView : Image
    {
        private TapGestureRecognizer _tapGestureRecognizer;
        private double _activeOpacity = 1.0;
        private double _disabledOpacity = 0.5;
        public ScanSettingImageView()
        {
            _tapGestureRecognizer = new TapGestureRecognizer();
            _tapGestureRecognizer.Tapped += OnImageViewTapped;

            GestureRecognizers.Add(_tapGestureRecognizer);
            // Opacity follows IsEnabled only through change notifications, so an Opacity set
            // directly is overwritten on the next IsEnabled change.
            PropertyChanged += OnPropertyStatusChanged;
        }

        public event EventHandler<EventArgs> OnImageTapped;

        private void OnImageViewTapped(object sender, EventArgs e)
        {
            // Passes this view as the sender, so handlers receive the image rather than the
            // gesture recognizer.
            OnImageTapped?.Invoke(this, e);
        }

        protected void OnPropertyStatusChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "IsEnabled")
            {
                // For example, disabling sets 0.5 and re-enabling restores 1.0.
                Opacity = IsEnabled ? _activeOpacity : _disabledOpacity;
            }
        }
    }
}
