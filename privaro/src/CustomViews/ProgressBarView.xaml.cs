/*
 * A horizontal progress bar whose fill width, fill color and corner radius follow three bindable
 * properties. Each property's change callback checks that the target is a ProgressBarView and that
 * the new value has the expected type, then calls a private update method. That method changes the
 * ProgressView fill or the BackgroundProgressView track from the XAML layout.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace privaro.CustomViews
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ProgressBarView : ContentView
    {
        // MARK: Constructor
        public ProgressBarView()
        {
            InitializeComponent();
        }
        
        /// <summary>
        /// Progress is treated as a fraction of the full width, and any value is clamped to the
        /// range 0 to 1 before use, so the default of -1 would draw an empty bar.
        /// </summary>
        public static readonly BindableProperty ProgressProperty =
            BindableProperty.Create("Progress", typeof(float), typeof(CircleProgressView), -1f, BindingMode.OneWay, null, OnPropertyChanged);

        public static readonly BindableProperty ProgressColorProperty =
            BindableProperty.Create("ProgressColor", typeof(Color), typeof(CircleCountdown), Color.Blue, BindingMode.OneWay, null, OnColorPropertyChanged);

        public static readonly BindableProperty ProgressCornerRadiusProperty =
            BindableProperty.Create("ProgressCornerRadius", typeof(float), typeof(CircleCountdown), 0f, BindingMode.OneWay, null, OnCornerRadiusPropertyChanged);
        
        public float Progress
        {
            get => (float)GetValue(ProgressProperty);
            
            set => SetValue(ProgressProperty, value);
        }
        
        public float ProgressCornerRadius
        {
            get => (float)GetValue(ProgressCornerRadiusProperty);

            set => SetValue(ProgressCornerRadiusProperty, value);
        }
        
        public Color ProgressColor
        {
            get => (Color)GetValue(ProgressColorProperty);

            set => SetValue(ProgressColorProperty, value);
        }

        private static void OnPropertyChanged(BindableObject bindable, object oldVal, object newVal)
        {
            // If the value arrives as another boxed type, such as a double instead of a float, the
            // check fails and the bar is not updated.
            if (!(bindable is ProgressBarView control) || !(newVal is float))
            {
                return;
            }

            float newValue = (float) newVal;

            control.UpdateProgress(newValue);
        }

        private static void OnColorPropertyChanged(BindableObject bindable, object oldVal, object newVal)
        {
            if (!(bindable is ProgressBarView control) || !(newVal is Color))
            {
                return;
            }

            Color newValue = (Color)newVal;

            control.UpdateProgressColor(newValue);
        }

        private static void OnCornerRadiusPropertyChanged(BindableObject bindable, object oldVal, object newVal)
        {
            if (!(bindable is ProgressBarView control) || !(newVal is float))
            {
                return;
            }

            float newValue = (float)newVal;

            control.UpdateProgressCornerRadius(newValue);
        }

        private void UpdateProgress(float progress)
        {
            // Set valid progress value range if not already sure
            progress = progress > 1 ? 1 : (progress < 0 ? 0 : progress);

            // The constraint keeps the lambda, so the width is recomputed when the parent resizes.
            // For example, progress 0.4 on a parent 300 units wide gives a fill 120 units wide,
            // and an input of 1.5 is clamped to a full-width fill.
            RelativeLayout.SetWidthConstraint(ProgressView, Constraint.RelativeToParent(parent => parent.Width * progress));
        }

        private void UpdateProgressColor(Color progressColor)
        {
            // Only the fill is recolored, and the background track keeps its XAML color.
            ProgressView.BackgroundColor = progressColor;
        }

        private void UpdateProgressCornerRadius(float cornerRadius)
        {
            // Both views get the same radius so the rounded ends of the fill line up with the
            // track.
            ProgressView.CornerRadius = cornerRadius;
            BackgroundProgressView.CornerRadius = cornerRadius;
        }
    }
}
