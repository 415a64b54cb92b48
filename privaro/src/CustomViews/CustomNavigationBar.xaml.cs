/*
 * A reusable navigation bar view driven by bindable properties. Each property wrapper stores its
 * value through the bindable-property system, and the OnPropertyChanged override copies each new
 * value onto the matching named child control from the XAML. The right side shows either an image
 * button or a text button, whichever of their properties was set most recently. Back and
 * right-button taps are exposed as events that hand subscribers straight to tap gesture
 * recognizers, which exist only once InitializeComponent has run in the constructor.
 */
using System;

using Xamarin.Forms;

namespace privaro.CustomViews
{
    public partial class CustomNavigationBar : ContentView
    {
        public static readonly BindableProperty TitleProperty = BindableProperty.Create("Title", typeof(string),
            typeof(CustomNavigationBar), "", BindingMode.OneWay);

        /// <summary>
        /// Registered under the name "NavigationBarBackgroundColor", not the field's name;
        /// OnPropertyChanged matches on PropertyName, so this string has to stay equal to the
        /// wrapper property's name.
        /// </summary>
        public static readonly BindableProperty NavigationBarColorProperty = BindableProperty.Create("NavigationBarBackgroundColor",
            typeof(Color), typeof(CustomNavigationBar), Color.White, Xamarin.Forms.BindingMode.OneWay);

        /// <summary>
        /// Defaults to white, the same default as the bar background.
        /// </summary>
        public static readonly BindableProperty TitleColorProperty = BindableProperty.Create("TitleColor",
            typeof(Color), typeof(CustomNavigationBar), Color.White, Xamarin.Forms.BindingMode.OneWay);

        public static readonly BindableProperty RightBarImageNameProperty = BindableProperty.Create("RightBarImageName",
            typeof(String), typeof(CustomNavigationBar), "", Xamarin.Forms.BindingMode.OneWay);

        public static readonly BindableProperty BackBarImageNameProperty = BindableProperty.Create("BackBarImageName",
            typeof(String), typeof(CustomNavigationBar), "ic_arrow_back.png", Xamarin.Forms.BindingMode.OneWay);

        public static readonly BindableProperty RightButtonTitleProperty = BindableProperty.Create("RightButtonTitle",
            typeof(String), typeof(CustomNavigationBar), "", Xamarin.Forms.BindingMode.OneWay);

        /// <summary>
        /// Defaults to true; when set to false the whole right button container is disabled and
        /// dimmed.
        /// </summary>
        public static readonly BindableProperty IsRightButtonEnabledProperty = BindableProperty.Create("IsRightButtonEnabled",
            typeof(Boolean), typeof(CustomNavigationBar), true, Xamarin.Forms.BindingMode.OneWay);

        public static readonly BindableProperty IsShadowRequiredProperty = BindableProperty.Create("IsShadowRequired",
            typeof(Boolean), typeof(CustomNavigationBar), false, Xamarin.Forms.BindingMode.OneWay);

        #region Properties

        public string Title {
            get => (string)GetValue(TitleProperty);
            set => SetValue(TitleProperty, value);
        }

        public string RightBarImageName {
            get => (string)GetValue(RightBarImageNameProperty);
            set => SetValue(RightBarImageNameProperty, value);
        }

        public string BackBarImageName {
            get => (string)GetValue(BackBarImageNameProperty);
            set => SetValue(BackBarImageNameProperty, value);
        }

        public Color NavigationBarBackgroundColor {
            get => (Color)GetValue(NavigationBarColorProperty);
            set => SetValue(NavigationBarColorProperty, value);
        }

        public Color TitleColor {
            get => (Color)GetValue(TitleColorProperty);
            set => SetValue(TitleColorProperty, value);
        }

        public string RightButtonTitle {
            get => (string)GetValue(RightButtonTitleProperty);
            set => SetValue(RightButtonTitleProperty, value);
        }

        public Boolean IsRightButtonEnabled
        {
            get => (Boolean)GetValue(IsRightButtonEnabledProperty);
            set => SetValue(IsRightButtonEnabledProperty, value);
        }

        public Boolean IsShadowRequired 
        {
            get => (Boolean)GetValue(IsShadowRequiredProperty);
            set => SetValue(IsShadowRequiredProperty, value);
        }

        /// <summary>
        /// Write-only switch between the two right-side buttons: true shows the text button and
        /// hides the image button, false does the reverse, so after any assignment exactly one of
        /// them is visible.
        /// </summary>
        private Boolean _rightTextVisibility {
            set {
                RightTextButton.IsVisible = value;
                RightButton.IsVisible = !value;
            }
        }

        #endregion // Properties

        /// <summary>
        /// Handlers are attached directly to BackButtonGesture.Tapped, so unsubscribing must pass
        /// the same delegate that was added.
        /// </summary>
        public event EventHandler OnNavigationBackClick
        {
            add => BackButtonGesture.Tapped += value;
            remove => BackButtonGesture.Tapped -= value;
        }

        /// <summary>
        /// Forwards only the taps recognised by RightTextButtonGesture.
        /// </summary>
        public event EventHandler OnNavigationRightButtonClick
        {
            add => RightTextButtonGesture.Tapped += value;
            remove => RightTextButtonGesture.Tapped -= value;
        }

        public CustomNavigationBar()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Dispatches on the changed property's name; names that match none of the branches, such
        /// as base ContentView properties, only run the base handler.
        /// </summary>
        protected override void OnPropertyChanged(string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);

            if (propertyName == TitleProperty.PropertyName)
            {
                NavigationTitle.Text = Title;
            }
            else if (propertyName == NavigationBarColorProperty.PropertyName)
            {
                NavigationBarLayout.BackgroundColor = NavigationBarBackgroundColor;
                // Colours both the inner layout and this view itself, so any part of the view
                // outside NavigationBarLayout shows the same colour.
                BackgroundColor = NavigationBarBackgroundColor;
            }
            else if (propertyName == RightBarImageNameProperty.PropertyName)
            {
                RightButton.Source = RightBarImageName;
                // The most recent setter decides which right button is shown: setting
                // RightBarImageName and then RightButtonTitle leaves the text button visible, and
                // the reverse order leaves the image visible.
                _rightTextVisibility = false;
            }
            else if (propertyName == BackBarImageNameProperty.PropertyName)
            {
                BackButton.Source = BackBarImageName;
            }
            else if (propertyName == TitleColorProperty.PropertyName)
            {
                NavigationTitle.TextColor = TitleColor;
            }
            else if (propertyName == RightButtonTitleProperty.PropertyName)
            {
                RightTextButton.Text = RightButtonTitle;
                _rightTextVisibility = true;
            }
            else if (propertyName == IsRightButtonEnabledProperty.PropertyName)
            {
                RightButtonContainerView.IsEnabled = IsRightButtonEnabled;
                // Enabled gives full opacity 1.0; disabled gives 0.5, so the disabled state can be
                // seen as well as blocking input.
                RightButtonContainerView.Opacity = IsRightButtonEnabled ? 1.0 : 0.5;
            }
            else if (propertyName ==  IsShadowRequiredProperty.PropertyName)
            {
                // Shadow visibility follows the flag directly; its default of false raises no
                // change here, so the view's initial visibility comes from the XAML until the
                // property is set.
                NavigationShadowView.IsVisible = IsShadowRequired;
            }

        }
    }
}
