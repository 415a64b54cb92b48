using System;
using Xamarin.Forms;

namespace privaro.CustomViews
{
    /// <summary>
    /// On/off switch drawn by the platform renderer with the given thumb colour and a track in
    /// OnColor or OffColor. Toggled is raised whenever IsToggled changes, also through a binding.
    /// </summary>
    public class ToggleSwitch : View
    {
        public static readonly BindableProperty IsToggledProperty = BindableProperty.Create(nameof(IsToggled), typeof(bool), typeof(ToggleSwitch), false, BindingMode.TwoWay, propertyChanged: OnIsToggledChanged);
        public static readonly BindableProperty ThumbColorProperty = BindableProperty.Create(nameof(ThumbColor), typeof(Color), typeof(ToggleSwitch), Color.White);
        public static readonly BindableProperty OnColorProperty = BindableProperty.Create(nameof(OnColor), typeof(Color), typeof(ToggleSwitch), Color.Green);
        public static readonly BindableProperty OffColorProperty = BindableProperty.Create(nameof(OffColor), typeof(Color), typeof(ToggleSwitch), Color.Gray);

        public event EventHandler<ToggledEventArgs> Toggled;

        public bool IsToggled
        {
            get => (bool)GetValue(IsToggledProperty);
            set => SetValue(IsToggledProperty, value);
        }

        public Color ThumbColor
        {
            get => (Color)GetValue(ThumbColorProperty);
            set => SetValue(ThumbColorProperty, value);
        }

        public Color OnColor
        {
            get => (Color)GetValue(OnColorProperty);
            set => SetValue(OnColorProperty, value);
        }

        public Color OffColor
        {
            get => (Color)GetValue(OffColorProperty);
            set => SetValue(OffColorProperty, value);
        }

        static void OnIsToggledChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var toggleSwitch = bindable as ToggleSwitch;
            toggleSwitch?.Toggled?.Invoke(toggleSwitch, new ToggledEventArgs((bool)newValue));
        }
    }
}
