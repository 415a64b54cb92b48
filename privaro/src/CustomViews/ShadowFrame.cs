using Xamarin.Forms;

namespace privaro.CustomViews
{
    /// <summary>
    /// Frame whose shadow the platform renderer draws: from the drawable asset when UseAssetShadow
    /// is set, otherwise by elevation. IsActive enables or disables the frame and what it holds.
    /// </summary>
    public class ShadowFrame : Frame
    {
        public static readonly BindableProperty UseAssetShadowProperty = BindableProperty.Create(nameof(UseAssetShadow), typeof(bool), typeof(ShadowFrame), true);
        public static readonly BindableProperty IsActiveProperty = BindableProperty.Create(nameof(IsActive), typeof(bool), typeof(ShadowFrame), true, propertyChanged: OnIsActiveChanged);

        public bool UseAssetShadow
        {
            get => (bool)GetValue(UseAssetShadowProperty);
            set => SetValue(UseAssetShadowProperty, value);
        }

        public bool IsActive
        {
            get => (bool)GetValue(IsActiveProperty);
            set => SetValue(IsActiveProperty, value);
        }

        static void OnIsActiveChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (bindable is ShadowFrame shadowFrame && newValue is bool)
            {
                shadowFrame.IsEnabled = (bool)newValue;
            }
        }
    }
}
