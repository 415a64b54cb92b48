/*
 * Draws a circular progress indicator from two stacked progress views declared in the XAML: a
 * background ring that is kept at full progress and a foreground ring that follows Progress. Three
 * bindable properties hold the state, and their static change callbacks push each new value into
 * the matching inner view. Each color property sets the same color as both the start and end color
 * of its ring, so the ring has one solid color.
 */
namespace privaro.CustomViews {
    using Xamarin.Forms;
    
    
    public partial class CircleProgressView : ContentView {
        
        public CircleProgressView() {
            // The named inner views come from the XAML and exist only after InitializeComponent
            // runs, so it must come first.
            this.InitializeComponent();
            // The background ring stays full, so any part the foreground ring does not cover shows
            // the background color.
            BackgroundProgressView.Progress = 1;
            // Starts the foreground ring empty, which matches the Progress default of 0f.
            ProgressView.Progress = 0;
        }
        
        /// <summary>
        /// Change callbacks run only when the stored value changes, so setting Progress back to its
        /// current value does not call UpdateProgress.
        /// </summary>
        public static readonly BindableProperty ProgressProperty = BindableProperty.Create(propertyName: "Progress",
                                                                                 returnType: typeof(float),
                                                                                 declaringType: typeof(CircleProgressView),
                                                                                 defaultValue: 0f,
                                                                                 propertyChanged: OnPropertyChanged);
        public float Progress
        {
            get { return (float)GetValue(ProgressProperty); }
            set { SetValue(ProgressProperty, value); }
        }
        
        /// <summary>
        /// The default color is not pushed to the inner ring by the callback; only a later change
        /// to a different color reaches it.
        /// </summary>
        public static readonly BindableProperty ProgressColorProperty = BindableProperty.Create(propertyName: "ProgressColor",
                                                                                 returnType: typeof(Color),
                                                                                 declaringType: typeof(CircleProgressView),
                                                                                 defaultValue: Constants.UIConstants.WhiteColor,
                                                                                 propertyChanged: OnProgressColorChanged);
        public Color ProgressColor
        {
            get { return (Color)GetValue(ProgressColorProperty); }
            set { SetValue(ProgressColorProperty, value); }
        }

        public static readonly BindableProperty ProgressBackgroundColorProperty = BindableProperty.Create(propertyName: "ProgressBackgroundColor",
                                                                                 returnType: typeof(Color),
                                                                                 declaringType: typeof(CircleProgressView),
                                                                                 defaultValue: Constants.UIConstants.WhiteColor,
                                                                                 propertyChanged: OnProgressBGColorChanged);
        public Color ProgressBackgroundColor
        {
            get { return (Color)GetValue(ProgressBackgroundColorProperty); }
            set { SetValue(ProgressBackgroundColorProperty, value); }
        }

        /// <summary>
        /// The value is passed through unchanged. For example, 0.25 fills a quarter of the
        /// foreground ring and leaves the other 0.75 showing the full background ring.
        /// </summary>
        static void OnPropertyChanged(BindableObject bindable, object oldVal, object newVal)
        {
            var progressView = bindable as CircleProgressView;
            if (progressView != null)
            {
                progressView.UpdateProgress((float)newVal);
            }
        }

        static void OnProgressColorChanged(BindableObject bindable, object oldVal, object newVal)
        {
            var progressView = bindable as CircleProgressView;
            // The type check skips any value that is not a Color, so the ring keeps its last
            // color.
            if (progressView != null && newVal is Color)
            {
                progressView.ProgressView.ProgressStartColor = (Color)newVal;
                progressView.ProgressView.ProgressEndColor = (Color)newVal;
            }
        }

        /// <summary>
        /// Called only from the Progress change callback.
        /// </summary>
        void UpdateProgress(float progressValue)
        {
            ProgressView.Progress = progressValue;
        }

        /// <summary>
        /// Works like the foreground color callback, but colors the full background ring.
        /// </summary>
        static void OnProgressBGColorChanged(BindableObject bindable, object oldVal, object newVal)
        {
            var progressView = bindable as CircleProgressView;
            if (progressView != null && newVal is Color)
            {
                progressView.BackgroundProgressView.ProgressStartColor = (Color)newVal;
                progressView.BackgroundProgressView.ProgressEndColor = (Color)newVal;
            }
        }
    }
}
