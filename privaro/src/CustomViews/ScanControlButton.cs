/*
 * A button that changes its look to match its enabled state. It listens to its own PropertyChanged
 * events. When IsEnabled changes, it sets full or reduced opacity and shows the active or disabled
 * image name. When Text changes, it raises a change for IsEnabled itself, so the same path runs
 * again and re-applies opacity and image. The colour and image names are bindable properties with
 * defaults from UIConstants and empty strings.
 */
using System.ComponentModel;
using Xamarin.Forms;
using privaro.Constants;

namespace privaro.CustomViews
{
    public class ScanControlButton : Button
    {
        public Color ActiveTextColor
        {
            get { return (Color)GetValue(ActiveTextColorProperty); }
            set { SetValue(ActiveTextColorProperty, value); }
        }

        public Color DisabledTextColor
        {
            get { return (Color)GetValue(DisabledTextColorProperty); }
            set { SetValue(DisabledTextColorProperty, value); }
        }

        public bool UseDefaultStyle
        {
            get { return (bool)GetValue(UseDefaultStyleProperty); }
            set { SetValue(UseDefaultStyleProperty, value); }
        }

        public string ActiveImageName
        {
            get { return (string)GetValue(ActiveImageNameProperty); }
            set { SetValue(ActiveImageNameProperty, value); }
        }

        public string DisabledImageName
        {
            get { return (string)GetValue(DisabledImageNameProperty); }
            set { SetValue(DisabledImageNameProperty, value); }
        }

        public static readonly BindableProperty ActiveTextColorProperty = 
            BindableProperty.Create(nameof(ActiveTextColor), typeof(Color), typeof(ScanControlButton), UIConstants.ScanControlButtonActiveColor);

        public static readonly BindableProperty DisabledTextColorProperty =
            BindableProperty.Create(nameof(DisabledTextColor), typeof(Color), typeof(ScanControlButton), UIConstants.ScanControlButtonDisabledColor);

        public static readonly BindableProperty ActiveImageNameProperty =
            BindableProperty.Create(nameof(ActiveImageName), typeof(string), typeof(ScanControlButton), string.Empty);

        public static readonly BindableProperty DisabledImageNameProperty =
            BindableProperty.Create(nameof(DisabledImageName), typeof(string), typeof(ScanControlButton), string.Empty);

        public static readonly BindableProperty UseDefaultStyleProperty =
            BindableProperty.Create(nameof(UseDefaultStyle), typeof(bool), typeof(ScanControlButton), false);

        /// <summary>
        /// Opacity used while enabled and while disabled. For example, a disabled button is drawn
        /// at 0.6.
        /// </summary>
        double _activeOpacity = 1;
        double _disabledOpacity = 0.6;

        public ScanControlButton()
        {
            // Subscribing to its own event is what drives the state handling. Without it, neither
            // opacity nor image would follow IsEnabled.
            PropertyChanged += OnStatusChanged;
        }

        protected void OnStatusChanged(object sender, PropertyChangedEventArgs e)
        {
            if(e.PropertyName == "IsEnabled")
            {
                // Starts from the active image and replaces it only in the disabled branch.
                // Enabled and disabled therefore share one assignment below.
                var imageName = this.ActiveImageName;

                if (this.IsEnabled)
                {
                    this.Opacity = _activeOpacity;
                }
                else
                {
                    this.Opacity = _disabledOpacity;
                    imageName = this.DisabledImageName;
                }

                // The string is converted to an image source implicitly, so the image names are
                // file names or resource names.
                ImageSource = imageName;

            } else if(e.PropertyName == "Text")
            {
                // Raising IsEnabled as changed re-enters this handler through PropertyChanged. The
                // enabled or disabled look is then applied again after every text change.
                OnPropertyChanged(nameof(this.IsEnabled));
            }
        }

        /// <summary>
        /// Removes the self-subscription made in the constructor.
        /// </summary>
        ~ScanControlButton()
        {
            PropertyChanged -= OnStatusChanged;
        }
    }
}
