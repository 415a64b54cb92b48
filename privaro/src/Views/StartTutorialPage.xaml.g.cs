using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using privaro.Resource;

namespace privaro.Views
{
    public partial class StartTutorialPage : ContentPage
    {
        private void InitializeComponent()
        {
            var resources = new ResourceDictionary();
            Resources = resources;
            resources.Add("PageControlSize", 8d);
            resources.Add("BackButtonSize", 24d);
            resources.Add("SkipButtonSize", 50d);
            resources.Add("PassowordCopyControlDimension", 48d);
            resources.Add("PassowordCopyButtonTranX", -4d);
            resources.Add("PassowordCopyButtonSepWidth", 1d);

            var nextButtonStyle = new Style(typeof(Button));
            nextButtonStyle.Setters.Add(new Setter { Property = Button.TextColorProperty, Value = LookupResource("StdDarkTextColor") });
            nextButtonStyle.Setters.Add(new Setter { Property = VisualElement.HeightRequestProperty, Value = 48d });
            nextButtonStyle.Setters.Add(new Setter { Property = VisualElement.WidthRequestProperty, Value = 180d });
            nextButtonStyle.Setters.Add(new Setter { Property = VisualElement.BackgroundColorProperty, Value = Color.White });
            nextButtonStyle.Setters.Add(new Setter { Property = Button.BorderRadiusProperty, Value = 24 });
            nextButtonStyle.Setters.Add(new Setter { Property = Button.FontFamilyProperty, Value = LookupResource("OpenSansSemiBold") });
            nextButtonStyle.Setters.Add(new Setter { Property = Button.FontSizeProperty, Value = 14d });
            nextButtonStyle.Setters.Add(new Setter { Property = View.HorizontalOptionsProperty, Value = LayoutOptions.Center });
            resources.Add("NextButtonStyle", nextButtonStyle);

            var separatorViewStyle = new Style(typeof(BoxView));
            separatorViewStyle.Setters.Add(new Setter { Property = VisualElement.BackgroundColorProperty, Value = Color.White });
            separatorViewStyle.Setters.Add(new Setter { Property = VisualElement.HeightRequestProperty, Value = 1d });
            separatorViewStyle.Setters.Add(new Setter { Property = VisualElement.WidthRequestProperty, Value = 33d });
            separatorViewStyle.Setters.Add(new Setter { Property = View.HorizontalOptionsProperty, Value = LayoutOptions.Center });
            separatorViewStyle.Setters.Add(new Setter { Property = View.MarginProperty, Value = new Thickness(3) });
            resources.Add("SeparatorViewStyle", separatorViewStyle);

            var pageNavigationButtonStyle = new Style(typeof(Button));
            pageNavigationButtonStyle.BasedOn = LookupResource<Style>("TutorialSkipButtonStyle");
            pageNavigationButtonStyle.Setters.Add(new Setter { Property = VisualElement.BackgroundColorProperty, Value = Color.Transparent });
            pageNavigationButtonStyle.Setters.Add(new Setter { Property = Button.PaddingProperty, Value = LookupResource("ZeroThickness") });
            resources.Add("PageNavigationButtonStyle", pageNavigationButtonStyle);

            var tutorialMessageStyle = new Style(typeof(Label));
            tutorialMessageStyle.BasedOn = LookupResource<Style>("TutorialSubTitleTextStyle");
            tutorialMessageStyle.Setters.Add(new Setter { Property = Label.FontSizeProperty, Value = 15d });
            tutorialMessageStyle.Setters.Add(new Setter { Property = View.MarginProperty, Value = new Thickness(30, 8, 30, 0) });
            resources.Add("TutorialMessageStyle", tutorialMessageStyle);

            var copyPasswordViewStyle = new Style(typeof(Frame));
            copyPasswordViewStyle.Setters.Add(new Setter { Property = VisualElement.BackgroundColorProperty, Value = Color.White });
            copyPasswordViewStyle.Setters.Add(new Setter { Property = VisualElement.HeightRequestProperty, Value = 48d });
            copyPasswordViewStyle.Setters.Add(new Setter { Property = View.MarginProperty, Value = new Thickness(30, 8, 30, 0) });
            copyPasswordViewStyle.Setters.Add(new Setter { Property = View.HorizontalOptionsProperty, Value = LayoutOptions.FillAndExpand });
            copyPasswordViewStyle.Setters.Add(new Setter { Property = Frame.CornerRadiusProperty, Value = 4f });
            copyPasswordViewStyle.Setters.Add(new Setter { Property = Xamarin.Forms.Layout.PaddingProperty, Value = new Thickness(2) });
            copyPasswordViewStyle.Setters.Add(new Setter { Property = View.VerticalOptionsProperty, Value = LayoutOptions.StartAndExpand });
            resources.Add("CopyPasswordViewStyle", copyPasswordViewStyle);

            resources.Add("PageControlMargin", new OnPlatform<Thickness> { Default = new Thickness(0, 0, 0, 40) });
            resources.Add("NextButtonStackMargin", new OnPlatform<Thickness> { Default = new Thickness(10, 0, 10, 20) });
            resources.Add("TutorialTitleTextMargin", new OnPlatform<Thickness> { Default = new Thickness(15, 80, 15, 0) });
            resources.Add("TutorialTitleSubjectTextMargin", new OnPlatform<Thickness> { Default = new Thickness(30, 0, 30, 0) });
            resources.Add("TutorialTextMargin", new OnPlatform<Thickness> { Default = new Thickness(15, 0, 15, 0) });
            resources.Add("PrevButtonMargin", new OnPlatform<Thickness> { Default = new Thickness(0, 0, 50, 0) });
            resources.Add("WiFiSettingsOptionMargin", new OnPlatform<Thickness> { Default = new Thickness(10, 32, 10, 16) });
            resources.Add("PassowrdTextMargin", new OnPlatform<Thickness> { Default = new Thickness(12, 0, 0, 0) });
            resources.Add("ReturnToAppTextMargin", new OnPlatform<Thickness> { Default = new Thickness(30, 0, 30, 20) });
            resources.Add("CopyButtonPadding", new OnPlatform<Thickness> { Default = new Thickness(5) });

            NavigationPage.SetHasNavigationBar(this, false);
            BackgroundColor = LookupResource<Color>("StdDarkBlueColor");

            var rootLayout = new StackLayout { Orientation = StackOrientation.Vertical };

            var titlelable = new Label();
            titlelable.SetBinding(Label.TextProperty, "TitleText");
            titlelable.Style = LookupResource<Style>("TutorialTitleTextRegularStyle");
            titlelable.Margin = LookupResource<Thickness>("TutorialTitleTextMargin");
            titlelable.AutomationId = "TitleLable";
            rootLayout.Children.Add(titlelable);

            var titlesubjectlable = new Label();
            titlesubjectlable.SetBinding(Label.TextProperty, "TitleSubjectText");
            titlesubjectlable.Style = LookupResource<Style>("TutorialTitleTextStyle");
            titlesubjectlable.Margin = LookupResource<Thickness>("TutorialTitleSubjectTextMargin");
            titlesubjectlable.AutomationId = "TitleLable";
            rootLayout.Children.Add(titlesubjectlable);

            var separatorview = new BoxView();
            separatorview.Style = LookupResource<Style>("SeparatorViewStyle");
            separatorview.AutomationId = "SeparatorLineView";
            rootLayout.Children.Add(separatorview);

            var subtitlelable = new Label();
            subtitlelable.SetBinding(Label.TextProperty, "SubTitleText");
            subtitlelable.Style = LookupResource<Style>("TutorialSubTitleTextStyle");
            subtitlelable.Margin = LookupResource<Thickness>("TutorialTextMargin");
            subtitlelable.AutomationId = "SubTitleLable";
            rootLayout.Children.Add(subtitlelable);

            var copypasswordestup = new Frame();
            copypasswordestup.SetBinding(VisualElement.IsVisibleProperty, "ShowWiFiSettingOption");
            copypasswordestup.Style = LookupResource<Style>("CopyPasswordViewStyle");
            copypasswordestup.SetBinding(Frame.BorderColorProperty, "CopyControlColor");

            var passwordLayout = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                IsClippedToBounds = true,
                VerticalOptions = LayoutOptions.FillAndExpand,
                Margin = new Thickness(0),
                HorizontalOptions = LayoutOptions.FillAndExpand
            };

            var devicepasswordlable = new Label();
            devicepasswordlable.Text = "<device-password>";
            devicepasswordlable.TextColor = LookupResource<Color>("StdDarkTextColor");
            devicepasswordlable.Margin = LookupResource<Thickness>("PassowrdTextMargin");
            devicepasswordlable.VerticalOptions = LayoutOptions.Center;
            devicepasswordlable.HorizontalOptions = LayoutOptions.StartAndExpand;
            passwordLayout.Children.Add(devicepasswordlable);

            var copyControlLayout = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.EndAndExpand
            };
            copyControlLayout.SetBinding(VisualElement.BackgroundColorProperty, "CopyControlBGColor");
            copyControlLayout.HeightRequest = LookupResource<double>("PassowordCopyControlDimension");
            copyControlLayout.WidthRequest = LookupResource<double>("PassowordCopyControlDimension");

            var copySeparator = new BoxView();
            copySeparator.HeightRequest = LookupResource<double>("PassowordCopyControlDimension");
            copySeparator.WidthRequest = LookupResource<double>("PassowordCopyButtonSepWidth");
            copySeparator.HorizontalOptions = LayoutOptions.Start;
            copySeparator.VerticalOptions = LayoutOptions.FillAndExpand;
            copySeparator.SetBinding(VisualElement.BackgroundColorProperty, "CopyControlColor");
            copyControlLayout.Children.Add(copySeparator);

            var CopyPasswordControl = new ImageButton();
            CopyPasswordControl.Source = "ic_copy.png";
            CopyPasswordControl.Aspect = Aspect.AspectFit;
            CopyPasswordControl.Padding = LookupResource<Thickness>("CopyButtonPadding");
            CopyPasswordControl.TranslationX = LookupResource<double>("PassowordCopyButtonTranX");
            CopyPasswordControl.VerticalOptions = LayoutOptions.Center;
            CopyPasswordControl.HorizontalOptions = LayoutOptions.Center;
            CopyPasswordControl.WidthRequest = LookupResource<double>("PassowordCopyControlDimension");
            CopyPasswordControl.SetBinding(ImageButton.CommandProperty, "CopyPasswordCommand");
            CopyPasswordControl.BackgroundColor = Color.Transparent;
            copyControlLayout.Children.Add(CopyPasswordControl);

            passwordLayout.Children.Add(copyControlLayout);
            copypasswordestup.Content = passwordLayout;
            rootLayout.Children.Add(copypasswordestup);

            var navigationLayout = new StackLayout
            {
                Orientation = StackOrientation.Vertical,
                VerticalOptions = LayoutOptions.EndAndExpand,
                HorizontalOptions = LayoutOptions.CenterAndExpand
            };
            navigationLayout.Margin = LookupResource<Thickness>("NextButtonStackMargin");

            var showWhenNoWiFiTrigger = new DataTrigger(typeof(StackLayout))
            {
                Binding = new Binding("ShowWiFiSettingOption"),
                Value = "false"
            };
            showWhenNoWiFiTrigger.Setters.Add(new Setter { Property = VisualElement.IsVisibleProperty, Value = true });
            navigationLayout.Triggers.Add(showWhenNoWiFiTrigger);

            var hideWhenWiFiTrigger = new DataTrigger(typeof(StackLayout))
            {
                Binding = new Binding("ShowWiFiSettingOption"),
                Value = "true"
            };
            hideWhenWiFiTrigger.Setters.Add(new Setter { Property = VisualElement.IsVisibleProperty, Value = false });
            navigationLayout.Triggers.Add(hideWhenWiFiTrigger);

            var NavigationPageControl = new Xamarin.Forms.PageControl.PageControl();
            NavigationPageControl.SetValue(Xamarin.Forms.PageControl.PageControl.ShowIndicatorProperty, true);
            NavigationPageControl.IndicatorHeight = LookupResource<double>("PageControlSize");
            NavigationPageControl.IndicatorWidth = LookupResource<double>("PageControlSize");
            NavigationPageControl.SetValue(Xamarin.Forms.PageControl.PageControl.UnselectedIndicatorProperty, "ic_unselected_dot.png");
            NavigationPageControl.SetValue(Xamarin.Forms.PageControl.PageControl.SelectedIndicatorProperty, "ic_selected_dot.png");
            NavigationPageControl.SetBinding(Xamarin.Forms.PageControl.PageControl.PositionProperty, "TutorialInfoIndex");
            NavigationPageControl.SetBinding(Xamarin.Forms.PageControl.PageControl.ItemsSourceProperty, "TutorialInfoList");
            NavigationPageControl.Margin = LookupResource<Thickness>("PageControlMargin");
            NavigationPageControl.AutomationId = "PageControlView";
            navigationLayout.Children.Add(NavigationPageControl);

            var NextInfoButton = new Button();
            NextInfoButton.SetBinding(Button.TextProperty, "NavigationText");
            NextInfoButton.SetBinding(Button.CommandProperty, "NextInfoCommand");
            NextInfoButton.Style = LookupResource<Style>("NextButtonStyle");
            NextInfoButton.AutomationId = "NextButton";
            navigationLayout.Children.Add(NextInfoButton);

            var pageButtonsLayout = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                VerticalOptions = LayoutOptions.EndAndExpand,
                HorizontalOptions = LayoutOptions.Center,
                Margin = new Thickness(0, 10, 0, 0)
            };

            var PrevInfoButton = new Button();
            PrevInfoButton.Text = Translate("Previous");
            PrevInfoButton.HorizontalOptions = LayoutOptions.StartAndExpand;
            PrevInfoButton.Style = LookupResource<Style>("PageNavigationButtonStyle");
            PrevInfoButton.SetBinding(Button.CommandProperty, "PreviousInfoCommand");
            PrevInfoButton.SetBinding(VisualElement.IsVisibleProperty, "IsPreviousInfoAvailable");
            PrevInfoButton.Margin = LookupResource<Thickness>("PrevButtonMargin");
            PrevInfoButton.AutomationId = "PreviousButton";
            pageButtonsLayout.Children.Add(PrevInfoButton);

            var SkipInfoButton = new Button();
            SkipInfoButton.Text = Translate("Skip");
            SkipInfoButton.HorizontalOptions = LayoutOptions.Center;
            SkipInfoButton.Style = LookupResource<Style>("PageNavigationButtonStyle");
            SkipInfoButton.SetBinding(Button.CommandProperty, "SkipTutorialCommand");
            SkipInfoButton.Margin = LookupResource<Thickness>("ZeroThickness");
            SkipInfoButton.AutomationId = "SkipButton";
            pageButtonsLayout.Children.Add(SkipInfoButton);

            navigationLayout.Children.Add(pageButtonsLayout);
            rootLayout.Children.Add(navigationLayout);

            var wiFiSettingsLayout = new StackLayout { Orientation = StackOrientation.Vertical };
            wiFiSettingsLayout.SetBinding(VisualElement.IsVisibleProperty, "ShowWiFiSettingOption");
            wiFiSettingsLayout.VerticalOptions = LayoutOptions.EndAndExpand;
            wiFiSettingsLayout.HorizontalOptions = LayoutOptions.CenterAndExpand;

            var titlelable2 = new Label();
            titlelable2.Text = Translate("StartTutorialAdditionalMessage");
            titlelable2.Style = LookupResource<Style>("TutorialSubTitleTextStyle");
            titlelable2.Margin = LookupResource<Thickness>("TutorialTextMargin");
            titlelable2.AutomationId = "SubTitleLable";
            wiFiSettingsLayout.Children.Add(titlelable2);

            var ReturnToAppButton = new Button();
            ReturnToAppButton.SetBinding(Button.TextProperty, "NavigationText");
            ReturnToAppButton.SetBinding(Button.CommandProperty, "WiFiSettingsCommand");
            ReturnToAppButton.Style = LookupResource<Style>("NextButtonStyle");
            ReturnToAppButton.Margin = LookupResource<Thickness>("WiFiSettingsOptionMargin");
            ReturnToAppButton.AutomationId = "NextButton";
            wiFiSettingsLayout.Children.Add(ReturnToAppButton);

            var ReturnToAppLable = new Label();
            ReturnToAppLable.Text = Translate("ReturnToAppMessage");
            ReturnToAppLable.Style = LookupResource<Style>("TutorialMessageStyle");
            ReturnToAppLable.Margin = LookupResource<Thickness>("ReturnToAppTextMargin");
            ReturnToAppLable.AutomationId = "MessageLable";
            wiFiSettingsLayout.Children.Add(ReturnToAppLable);

            rootLayout.Children.Add(wiFiSettingsLayout);

            Content = rootLayout;
        }

        private object LookupResource(string key)
        {
            object value;
            if (Resources != null && Resources.TryGetValue(key, out value))
                return value;
            if (Application.Current != null && Application.Current.Resources != null
                && Application.Current.Resources.TryGetValue(key, out value))
                return value;
            return null;
        }

        private T LookupResource<T>(string key)
        {
            var value = LookupResource(key);
            var platformValue = value as OnPlatform<T>;
            if (platformValue != null)
                return platformValue;
            return (T)value;
        }

        private static string Translate(string key)
        {
            return (string)((IMarkupExtension)new TranslateExtension { Text = key }).ProvideValue(null);
        }
    }
}
