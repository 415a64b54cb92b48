/*
 * Builds the scanner connection page in code: a search view with a bound scanner list, spinner and
 * connect-new button, plus a splash view. The bound IsConnectedToScannerPreviously flag shows
 * exactly one of them, because the search view reads it through the inverse converter.
 */
using privaro.Converters;
using privaro.Resource;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace privaro.Views
{
    //Page to connect to a scanner
    public partial class ScannerConnectPage : BaseContentPage
    {
        private ListView ScannerListView;

        /// <summary>
        /// Resources must be assigned before ConnectNewBtnStyle and InverseBoolConverter are looked
        /// up, since those keys exist only in the page dictionary.
        /// </summary>
        private void InitializeComponent()
        {
            var l_connectNewBtnStyle = new Style(typeof(Button));
            l_connectNewBtnStyle.Setters.Add(new Setter { Property = Button.FontFamilyProperty, Value = LookupStaticResource("OpenSansSemiBold") });
            l_connectNewBtnStyle.Setters.Add(new Setter { Property = Button.FontSizeProperty, Value = 18d });
            l_connectNewBtnStyle.Setters.Add(new Setter { Property = BackgroundColorProperty, Value = Color.Transparent });
            l_connectNewBtnStyle.Setters.Add(new Setter { Property = Button.TextColorProperty, Value = LookupStaticResource("ProgressBarColor") });
            l_connectNewBtnStyle.Setters.Add(new Setter { Property = View.MarginProperty, Value = LookupStaticResource("ConnectNewButtonMargin") });

            var l_resources = new ResourceDictionary();
            l_resources.Add("ConnectNewBtnStyle", l_connectNewBtnStyle);
            l_resources.Add("InverseBoolConverter", new InverseBoolConverter());
            Resources = l_resources;

            BackgroundColor = (Color)LookupStaticResource("StdDarkTextColor");

            //scanner search layout
            var l_scannerSearchLayout = new StackLayout
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                BackgroundColor = (Color)LookupStaticResource("GradientLayoutPrimaryColor")
            };
            l_scannerSearchLayout.SetBinding(IsVisibleProperty, new Binding("IsConnectedToScannerPreviously", converter: (IValueConverter)LookupStaticResource("InverseBoolConverter")));
            l_scannerSearchLayout.GestureRecognizers.Add(CreateDeveloperSettingsTapGesture());

            var l_titleLabel = new Label
            {
                AutomationId = "ScannerListPageTitle",
                Style = (Style)LookupStaticResource("ScannerSearchTitleStyle"),
                Margin = (Thickness)LookupStaticResource("ScannerListLabelMargin")
            };
            l_titleLabel.SetBinding(Label.TextProperty, "TitleText");
            l_scannerSearchLayout.Children.Add(l_titleLabel);

            var l_messageLabel = new Label
            {
                AutomationId = "ScannerListPageMessage",
                VerticalTextAlignment = TextAlignment.Center,
                Style = (Style)LookupStaticResource("ScannerSearchUserMsgStyle"),
                Margin = (Thickness)LookupStaticResource("ScannerSearchTextMargin")
            };
            l_messageLabel.SetBinding(Label.TextProperty, "SubTitleText");
            l_scannerSearchLayout.Children.Add(l_messageLabel);

            var l_subTitleLabel = new Label
            {
                AutomationId = "ScannerSearchUserMsgSubTitle",
                HorizontalOptions = LayoutOptions.Center,
                Text = TranslateResource("ScannerSearchUserMessageSubTitle"),
                Style = (Style)LookupStaticResource("ScannerSearchUserMsgStyle"),
                Margin = (Thickness)LookupStaticResource("ScannerSearchSubTextMargin")
            };
            l_subTitleLabel.SetBinding(IsVisibleProperty, "ConnectScannerLayoutVisiblity");
            l_scannerSearchLayout.Children.Add(l_subTitleLabel);

            //scanner list
            var l_scannerListLayout = new StackLayout { VerticalOptions = LayoutOptions.FillAndExpand };
            l_scannerListLayout.SetBinding(IsVisibleProperty, "ConnectScannerLayoutVisiblity");

            var l_showListTrigger = new DataTrigger(typeof(StackLayout)) { Binding = new Binding("ConnectScannerLayoutVisiblity"), Value = "false" };
            l_showListTrigger.Setters.Add(new Setter { Property = IsVisibleProperty, Value = true });
            l_scannerListLayout.Triggers.Add(l_showListTrigger);

            var l_hideListTrigger = new DataTrigger(typeof(StackLayout)) { Binding = new Binding("ConnectScannerLayoutVisiblity"), Value = "true" };
            l_hideListTrigger.Setters.Add(new Setter { Property = IsVisibleProperty, Value = false });
            l_scannerListLayout.Triggers.Add(l_hideListTrigger);

            ScannerListView = new ListView
            {
                StyleId = "ScannerListView",
                AutomationId = "ScannerList",
                HasUnevenRows = true,
                SeparatorVisibility = SeparatorVisibility.None,
                SelectionMode = ListViewSelectionMode.None,
                BackgroundColor = (Color)LookupStaticResource("GradientLayoutPrimaryColor"),
                ItemTemplate = new DataTemplate(LoadDataTemplate)
            };
            ScannerListView.SetBinding(ListView.ItemsSourceProperty, "ScannerListItems");
            ScannerListView.ItemTapped += HandleScannerListItemTapped;
            l_scannerListLayout.Children.Add(ScannerListView);
            l_scannerSearchLayout.Children.Add(l_scannerListLayout);

            //search indicator
            var l_indicatorLayout = new StackLayout { Margin = (Thickness)LookupStaticResource("LoadingIndicatorMargin") };
            l_indicatorLayout.SetBinding(IsVisibleProperty, "ConnectScannerLayoutVisiblity");
            l_indicatorLayout.Children.Add(new ActivityIndicator
            {
                AutomationId = "ScannerSearchIndicator",
                Scale = (double)LookupStaticResource("ProgressBarScaleSize"),
                IsRunning = true,
                VerticalOptions = LayoutOptions.StartAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Color = (Color)LookupStaticResource("ProgressBarColor"),
                Margin = (Thickness)LookupStaticResource("ProgressBarMargin")
            });
            l_scannerSearchLayout.Children.Add(l_indicatorLayout);

            var l_connectNewButton = new Button
            {
                AutomationId = "ConnectToNewScanner",
                Text = TranslateResource("ConnectNewScannerTitle"),
                Style = (Style)LookupStaticResource("ConnectNewBtnStyle")
            };
            l_connectNewButton.Clicked += OnConnectNewScannerButtonTapped;
            l_connectNewButton.SetBinding(IsVisibleProperty, "IsConnectToNewScannerAvailable");
            l_scannerSearchLayout.Children.Add(l_connectNewButton);

            //splash layout shown when a scanner was connected before
            var l_splashLayout = new RelativeLayout
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand
            };
            l_splashLayout.SetBinding(IsVisibleProperty, "IsConnectedToScannerPreviously");
            l_splashLayout.GestureRecognizers.Add(CreateDeveloperSettingsTapGesture());

            l_splashLayout.Children.Add(new Image { Source = "splash_bg_image.png", Aspect = Aspect.AspectFill },
                Constraint.Constant(0),
                Constraint.Constant(0),
                Constraint.RelativeToParent(p_parent => p_parent.Width),
                Constraint.RelativeToParent(p_parent => p_parent.Height));

            var l_logoGrid = new Grid
            {
                VerticalOptions = LayoutOptions.CenterAndExpand,
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                Padding = new Thickness(0)
            };
            l_logoGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });
            l_logoGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });
            l_logoGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });

            l_logoGrid.Children.Add(new Image
            {
                Source = "ic_logo_app_name.png",
                VerticalOptions = LayoutOptions.End,
                Aspect = Aspect.AspectFit,
                HorizontalOptions = LayoutOptions.Center
            });

            var l_infoLayout = new StackLayout
            {
                Orientation = StackOrientation.Vertical,
                VerticalOptions = LayoutOptions.Start,
                HorizontalOptions = LayoutOptions.CenterAndExpand
            };
            Grid.SetRow(l_infoLayout, 1);

            var l_versionLayout = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                TranslationY = (double)LookupStaticResource("VersionTextTranslationY"),
                VerticalOptions = LayoutOptions.Start,
                HorizontalOptions = LayoutOptions.CenterAndExpand
            };
            l_versionLayout.Children.Add(new Label
            {
                Text = TranslateResource("Version"),
                Style = (Style)LookupStaticResource("AppVersionTextStyle"),
                AutomationId = "AppVersionStaticLabel"
            });

            var l_versionNumberLabel = new Label
            {
                Style = (Style)LookupStaticResource("AppVersionNumberStyle"),
                Margin = (Thickness)LookupStaticResource("VersionNumberMargin"),
                AutomationId = "AppVersionStaticLabel"
            };
            l_versionNumberLabel.SetBinding(Label.TextProperty, "AppVersion");
            l_versionLayout.Children.Add(l_versionNumberLabel);
            l_infoLayout.Children.Add(l_versionLayout);

            l_infoLayout.Children.Add(new Label
            {
                Text = TranslateResource("ConnectingToScanner"),
                Style = (Style)LookupStaticResource("MessageStyle"),
                Margin = (Thickness)LookupStaticResource("TitleTextMargin"),
                AutomationId = "ProductNameLabel"
            });
            l_logoGrid.Children.Add(l_infoLayout);

            l_splashLayout.Children.Add(l_logoGrid,
                Constraint.Constant(0),
                Constraint.Constant(0),
                Constraint.RelativeToParent(p_parent => p_parent.Width),
                Constraint.RelativeToParent(p_parent => p_parent.Height));

            var l_rootLayout = new StackLayout
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand
            };
            l_rootLayout.Children.Add(l_scannerSearchLayout);
            l_rootLayout.Children.Add(l_splashLayout);
            Content = l_rootLayout;
        }

        private TapGestureRecognizer CreateDeveloperSettingsTapGesture()
        {
            var l_tapGesture = new TapGestureRecognizer { NumberOfTapsRequired = (int)LookupStaticResource("NoOfTapsToOpenDevSettings") };
            l_tapGesture.Tapped += OpenDeveloperSettings;
            return l_tapGesture;
        }

        private object LookupStaticResource(string p_key)
        {
            // Page-local keys win; any other key falls back to the application dictionary.
            if (Resources != null && Resources.TryGetValue(p_key, out object l_value))
                return l_value;
            return Application.Current.Resources[p_key];
        }

        private static string TranslateResource(string p_key)
        {
            return (string)((IMarkupExtension)new TranslateExtension { Text = p_key }).ProvideValue(null);
        }
    }
}
