/*
 * A XAML-built frame shows a primary action as an image, a label and a gradient background. Two
 * bindable properties drive it. Text writes the label directly. ActionMode restyles the whole
 * frame and also rewrites the label. Because of this, the most recent Text or mode change decides
 * what the label shows. The Text property value itself is not updated when a mode change rewrites
 * the label.
 */
using privaro.Resource;
using privaro.Constants;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace privaro.CustomViews
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PrimaryActionFrame : Frame
    {
        /// <summary>
        /// The default binding mode is OneWayToSource, so a binding created without an explicit
        /// mode pushes this control's value to the source. The change callback mirrors new values
        /// into ActionLabel.
        /// </summary>
        public static readonly BindableProperty TextProperty =
            BindableProperty.Create("Text", typeof(string), typeof(PrimaryActionFrame), null, BindingMode.OneWayToSource,
                propertyChanged:OnTextPropertyChanged);

        /// <summary>
        /// The default mode is New, which the constructor styles explicitly. Setting New again
        /// changes nothing, so the callback does not fire.
        /// </summary>
        public static BindableProperty ActionModeProperty =
            BindableProperty.Create("ActionMode", typeof(Constant.PrimaryActionMode), typeof(PrimaryActionFrame), Constant.PrimaryActionMode.New, BindingMode.OneWayToSource,
                propertyChanged: OnPrimaryActionModeChanged);

        public Constant.PrimaryActionMode ActionMode
        {
            get { return (Constant.PrimaryActionMode)GetValue(ActionModeProperty); }
            set { SetValue(ActionModeProperty, value); }
        }

        public string Text
        {
            get { return (string)GetValue(TextProperty); }
            set
            {
                // The label is written before SetValue. This keeps it in sync even when the value
                // is unchanged and the change callback is skipped.
                ActionLabel.Text = value;
                SetValue(TextProperty, value);
            }
        }

        public PrimaryActionFrame()
        {
            InitializeComponent();
            // This is needed because the initial default value never raises
            // OnPrimaryActionModeChanged, so the frame would otherwise stay unstyled.
            ApplyStyleBasedOnMode(Constant.PrimaryActionMode.New);
        }

        static void OnTextPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            // A null value fails the string check, so clearing Text through a binding leaves the
            // label as it is.
            if (bindable is PrimaryActionFrame && newValue is string)
            {
                ((PrimaryActionFrame)bindable).ActionLabel.Text = (string)newValue;
            }
        }

        static void OnPrimaryActionModeChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (bindable is PrimaryActionFrame && newValue is Constant.PrimaryActionMode)
            {
                ((PrimaryActionFrame)bindable).ApplyStyleBasedOnMode((Constant.PrimaryActionMode)newValue);
            }
        }

        private void ApplyStyleBasedOnMode(Constant.PrimaryActionMode primaryActionMode)
        {
            // New and NewScan show the icon on a solid background. New is labelled with NewText
            // and NewScan with Scan. This requires a Color stored under GradientLayoutPrimaryColor
            // in the application resources.
            if (primaryActionMode == Constant.PrimaryActionMode.New || primaryActionMode == Constant.PrimaryActionMode.NewScan)
            {
                ActionImage.IsVisible = true;
                ActionLabel.Text = primaryActionMode == Constant.PrimaryActionMode.New ? AppResources.NewText : AppResources.Scan;
                BackgroundGradientView.IsVisible = false;
                ActionFrameGrid.BackgroundColor = (Color)Application.Current.Resources["GradientLayoutPrimaryColor"];
            }
            else
            {
                // Every busy or paused mode hides the icon and shows the gradient behind a
                // transparent grid.
                ActionImage.IsVisible = false;
                BackgroundGradientView.IsVisible = true;
                ActionFrameGrid.BackgroundColor = Color.Transparent;
                switch(primaryActionMode)
                {
                    case Constant.PrimaryActionMode.Initialising:
                        ActionLabel.Text = AppResources.Initialising;
                        break;
                    case Constant.PrimaryActionMode.Scanning:
                        ActionLabel.Text = AppResources.Scanning;
                        break;
                    case Constant.PrimaryActionMode.Capturing:
                        ActionLabel.Text = AppResources.CapturingImages;
                        break;
                    case Constant.PrimaryActionMode.Paused:
                        ActionLabel.Text = AppResources.ScanPausedStatus;
                        break;
                    // Any mode not listed above, for example one added later, falls back to the
                    // Scanning text.
                    default:
                        ActionLabel.Text =  AppResources.Scanning;
                        break;
                }
            }
        }
    }
}
