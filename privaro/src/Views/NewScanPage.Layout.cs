/*
 * Builds the scan page's view tree in code: a header with back or close buttons and a title, a
 * centre area showing the start button, finish tick or progress circle, pause and stop controls,
 * and a tappable settings bar. Bindings and data triggers on the binding context drive visibility,
 * colours and texts.
 */
using privaro.Converters;
using privaro.CustomViews;
using privaro.Resource;
using privaro.Utility;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace privaro.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class NewScanPage : BaseContentPage
    {
#pragma warning disable CS1591 // Missing XML comment for publicly visible type or member 'NewScanPage.NewScanPage()'
        private ImageButton NavBackButton;
        private Label ScanProgressLabel;
        private ImageButton CloseButtonImage;
        private Image FinishTickImage;
        private CircleProgressView ProgressView;
        private ScanControlButton ScanStopButton;
        private ScanControlButton ScanPauseResumeButton;

        private void InitializeComponent()
        {
            var inverseBoolConverter = new InverseBoolConverter();
            Resources = new ResourceDictionary();
            Resources.Add("InverseBoolConverter", inverseBoolConverter);

            NavigationPage.SetHasNavigationBar(this, false);
            BackgroundColor = (Color)FindStaticResource("GradientLayoutPrimaryColor");
            SetValue(Xamarin.Forms.PlatformConfiguration.iOSSpecific.Page.UseSafeAreaProperty, false);

            var rootLayout = new StackLayout
            {
                VerticalOptions = LayoutOptions.Fill,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Orientation = StackOrientation.Vertical
            };

            //space below the status bar
            var safeAreaSpacer = new BoxView
            {
                BackgroundColor = Color.Transparent,
                VerticalOptions = LayoutOptions.Start,
                HeightRequest = DeviceUtils.TopSafeAreaHeight
            };
            rootLayout.Children.Add(safeAreaSpacer);

            //header
            var headerLayout = new StackLayout
            {
                VerticalOptions = LayoutOptions.Start,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Orientation = StackOrientation.Horizontal,
                Margin = (Thickness)FindStaticResource("NewScanTopMargin")
            };

            var headerGrid = new Grid
            {
                VerticalOptions = LayoutOptions.StartAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                ColumnSpacing = 0d,
                RowSpacing = 0d,
                Padding = new Thickness(0d)
            };
            headerGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(100) });
            headerGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            headerGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(100) });

            NavBackButton = new ImageButton();
            NavBackButton.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsCloseAllowed", converter: inverseBoolConverter));
            NavBackButton.SetBinding(VisualElement.IsEnabledProperty, new Binding("IsNavigationAllowed"));
            NavBackButton.Style = (Style)FindStaticResource("ScanPageBackButtonStyle");
            NavBackButton.Clicked += OnCloseButtonClicked;
            NavBackButton.AutomationId = "scanPageCloseButton";
            headerGrid.Children.Add(NavBackButton);

            ScanProgressLabel = new Label();
            Grid.SetColumn(ScanProgressLabel, 1);
            ScanProgressLabel.SetBinding(Label.TextProperty, new Binding("NextScanName"));
            ScanProgressLabel.HorizontalTextAlignment = TextAlignment.Center;
            ScanProgressLabel.VerticalTextAlignment = TextAlignment.Center;
            ScanProgressLabel.Style = (Style)FindStaticResource("HeadingTextStyle");
            ScanProgressLabel.VerticalOptions = LayoutOptions.CenterAndExpand;
            ScanProgressLabel.HorizontalOptions = LayoutOptions.FillAndExpand;
            ScanProgressLabel.LineBreakMode = LineBreakMode.MiddleTruncation;
            ScanProgressLabel.AutomationId = "scanPageTitleLabel";
            headerGrid.Children.Add(ScanProgressLabel);

            CloseButtonImage = new ImageButton();
            Grid.SetColumn(CloseButtonImage, 2);
            CloseButtonImage.Style = (Style)FindStaticResource("ScanPageCloseButtonStyle");
            CloseButtonImage.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsCloseAllowed"));
            CloseButtonImage.SetBinding(VisualElement.IsEnabledProperty, new Binding("IsNavigationAllowed"));
            CloseButtonImage.Clicked += OnCloseButtonClicked;
            CloseButtonImage.AutomationId = "scanPageCloseButton";
            headerGrid.Children.Add(CloseButtonImage);

            headerLayout.Children.Add(headerGrid);
            rootLayout.Children.Add(headerLayout);

            //scan state area
            var scanStateLayout = new StackLayout
            {
                VerticalOptions = LayoutOptions.FillAndExpand,
                BackgroundColor = Color.Transparent
            };

            var scanStateGrid = new Grid
            {
                VerticalOptions = LayoutOptions.CenterAndExpand
            };

            var startScanButton = new Button();
            startScanButton.HeightRequest = (double)FindStaticResource("ScanStartButtonDimension");
            startScanButton.Text = (string)new TranslateExtension { Text = "StartScanBtnText" }.ProvideValue(null);
            startScanButton.Style = (Style)FindStaticResource("ScanStartButtonStyle");
            startScanButton.ImageSource = "ic_scan_start.png";
            startScanButton.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsScanStartOptionVisible"));
            startScanButton.Padding = (Thickness)FindStaticResource("StartScanButtonPadding");
            startScanButton.ContentLayout = new Button.ButtonContentLayout(Button.ButtonContentLayout.ImagePosition.Top, 10);
            startScanButton.WidthRequest = (double)FindStaticResource("ScanStartButtonDimension");
            startScanButton.CornerRadius = (int)FindStaticResource("ScanStartButtonRadius");
            startScanButton.VerticalOptions = LayoutOptions.Center;
            startScanButton.HorizontalOptions = LayoutOptions.Center;
            startScanButton.Clicked += OnStartScanButtonClicked;
            startScanButton.BackgroundColor = (Color)FindStaticResource("WhiteColor");
            scanStateGrid.Children.Add(startScanButton);

            FinishTickImage = new Image();
            FinishTickImage.HeightRequest = (double)FindStaticResource("ScanFinishImageDimension");
            FinishTickImage.WidthRequest = (double)FindStaticResource("ScanFinishImageDimension");
            FinishTickImage.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsScanFinishOptionVisible"));
            FinishTickImage.VerticalOptions = LayoutOptions.Center;
            FinishTickImage.HorizontalOptions = LayoutOptions.Center;
            FinishTickImage.AutomationId = "ScanFinishImage";
            FinishTickImage.Source = "ic_scan_complete.png";
            FinishTickImage.Aspect = Aspect.AspectFill;
            scanStateGrid.Children.Add(FinishTickImage);

            ProgressView = new CircleProgressView();
            ProgressView.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsScanProgressOptionVisible"));
            ProgressView.HeightRequest = (double)FindStaticResource("ScanFinishImageDimension");
            ProgressView.WidthRequest = (double)FindStaticResource("ScanFinishImageDimension");
            ProgressView.AutomationId = "scanProgressCircle";
            ProgressView.SetBinding(CircleProgressView.ProgressColorProperty, new Binding("ProgressStatusColor"));
            ProgressView.SetBinding(CircleProgressView.ProgressProperty, new Binding("ScanProgress"));

            var initializedTrigger = new DataTrigger(typeof(CircleProgressView)) { Binding = new Binding("IsInitializing"), Value = "false" };
            initializedTrigger.Setters.Add(new Setter { Property = CircleProgressView.ProgressBackgroundColorProperty, Value = FindStaticResource("ProgressFillActiveBackgroundColor") });
            ProgressView.Triggers.Add(initializedTrigger);

            var initializingTrigger = new DataTrigger(typeof(CircleProgressView)) { Binding = new Binding("IsInitializing"), Value = "true" };
            initializingTrigger.Setters.Add(new Setter { Property = CircleProgressView.ProgressBackgroundColorProperty, Value = FindStaticResource("ProgressFillBackgroundColor") });
            ProgressView.Triggers.Add(initializingTrigger);

            var runningTrigger = new DataTrigger(typeof(CircleProgressView)) { Binding = new Binding("IsScanPaused"), Value = "false" };
            runningTrigger.Setters.Add(new Setter { Property = CircleProgressView.ProgressColorProperty, Value = FindStaticResource("ProgressFillColor") });
            ProgressView.Triggers.Add(runningTrigger);

            var pausedTrigger = new DataTrigger(typeof(CircleProgressView)) { Binding = new Binding("IsScanPaused"), Value = "true" };
            pausedTrigger.Setters.Add(new Setter { Property = CircleProgressView.ProgressColorProperty, Value = FindStaticResource("PauseProgressFillColor") });
            ProgressView.Triggers.Add(pausedTrigger);

            scanStateGrid.Children.Add(ProgressView);

            var scanStatusLabel = new Label();
            scanStatusLabel.SetBinding(Label.TextProperty, new Binding("ScanProgressText"));
            scanStatusLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsScanProgressOptionVisible"));
            scanStatusLabel.VerticalOptions = LayoutOptions.CenterAndExpand;
            scanStatusLabel.Style = (Style)FindStaticResource("ScanStatusTextStyle");
            scanStatusLabel.HeightRequest = (double)FindStaticResource("ScanFinishImageDimension");
            scanStatusLabel.WidthRequest = (double)FindStaticResource("ScanMessageWidth");
            scanStatusLabel.Padding = (Thickness)FindStaticResource("ScanMessagePadding");
            scanStatusLabel.HorizontalOptions = LayoutOptions.CenterAndExpand;
            scanStateGrid.Children.Add(scanStatusLabel);

            scanStateLayout.Children.Add(scanStateGrid);
            rootLayout.Children.Add(scanStateLayout);

            //scan controls
            var scanControlLayout = new StackLayout
            {
                Orientation = StackOrientation.Horizontal
            };
            scanControlLayout.HeightRequest = (double)FindStaticResource("ScanControlLayoutHeight");
            scanControlLayout.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsScanControlsAvailable"));
            scanControlLayout.VerticalOptions = LayoutOptions.End;
            scanControlLayout.Margin = (Thickness)FindStaticResource("ScanControlLayoutMargin");

            ScanStopButton = new ScanControlButton();
            ScanStopButton.Text = (string)new TranslateExtension { Text = "ScanControlStop" }.ProvideValue(null);
            ScanStopButton.Style = (Style)FindStaticResource("ScanStopButtonStyle");
            ScanStopButton.HorizontalOptions = LayoutOptions.StartAndExpand;
            ScanStopButton.SetBinding(VisualElement.IsEnabledProperty, new Binding("IsPauseAllowed"));
            ScanStopButton.Clicked += OnStopScanButtonClickedAsync;
            scanControlLayout.Children.Add(ScanStopButton);

            ScanPauseResumeButton = new ScanControlButton();
            ScanPauseResumeButton.SetBinding(VisualElement.IsEnabledProperty, new Binding("IsPauseAllowed"));
            ScanPauseResumeButton.HorizontalOptions = LayoutOptions.EndAndExpand;
            ScanPauseResumeButton.SetBinding(Button.CommandProperty, new Binding("PauseResumeScanCommand"));

            var pauseTrigger = new DataTrigger(typeof(ScanControlButton)) { Binding = new Binding("IsScanPaused"), Value = "false" };
            pauseTrigger.Setters.Add(new Setter { Property = VisualElement.StyleProperty, Value = FindStaticResource("ScanPauseButtonStyle") });
            pauseTrigger.Setters.Add(new Setter { Property = Button.TextProperty, Value = new TranslateExtension { Text = "ScanControlPause" }.ProvideValue(null) });
            ScanPauseResumeButton.Triggers.Add(pauseTrigger);

            var resumeTrigger = new DataTrigger(typeof(ScanControlButton)) { Binding = new Binding("IsScanPaused"), Value = "true" };
            resumeTrigger.Setters.Add(new Setter { Property = VisualElement.StyleProperty, Value = FindStaticResource("ScanResumeButtonStyle") });
            resumeTrigger.Setters.Add(new Setter { Property = Button.TextProperty, Value = new TranslateExtension { Text = "ScanControlResume" }.ProvideValue(null) });
            ScanPauseResumeButton.Triggers.Add(resumeTrigger);

            scanControlLayout.Children.Add(ScanPauseResumeButton);
            rootLayout.Children.Add(scanControlLayout);

            //scan settings
            var settingFrame = new ShadowFrame();
            settingFrame.Style = (Style)FindStaticResource("ScanSettingShadowFrameStyle");
            settingFrame.SetBinding(Frame.HasShadowProperty, new Binding("IsScanSettingAvailable"));
            settingFrame.SetValue(ShadowFrame.UseAssetShadowProperty, false);

            var settingGrid = new Grid
            {
                VerticalOptions = LayoutOptions.Center,
                ColumnSpacing = 0d,
                RowSpacing = 0d,
                Padding = new Thickness(0d)
            };
            settingGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });
            settingGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(0.3, GridUnitType.Star) });
            settingGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            settingGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(0.3, GridUnitType.Star) });

            var imageSettingView = new ScanSettingImageView();
            imageSettingView.SetBinding(Image.SourceProperty, new Binding("ScanImageSettingImage"));
            imageSettingView.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsHDREnabled", converter: inverseBoolConverter));
            imageSettingView.SetBinding(VisualElement.IsEnabledProperty, new Binding("IsScanSettingAvailable", BindingMode.TwoWay));
            Grid.SetColumn(imageSettingView, 0);
            imageSettingView.VerticalOptions = LayoutOptions.CenterAndExpand;
            imageSettingView.HorizontalOptions = LayoutOptions.StartAndExpand;
            settingGrid.Children.Add(imageSettingView);

            var hdrLabel = new Label();
            hdrLabel.Text = "HDR";
            hdrLabel.Style = (Style)FindStaticResource("HDRStyle");
            hdrLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsHDREnabled"));
            hdrLabel.SetBinding(VisualElement.IsEnabledProperty, new Binding("IsScanSettingAvailable", BindingMode.TwoWay));
            Grid.SetColumn(hdrLabel, 0);
            hdrLabel.VerticalOptions = LayoutOptions.CenterAndExpand;
            hdrLabel.HorizontalOptions = LayoutOptions.StartAndExpand;

            var hdrEnabledTrigger = new Trigger(typeof(Label)) { Property = VisualElement.IsEnabledProperty, Value = "True" };
            hdrEnabledTrigger.Setters.Add(new Setter { Property = VisualElement.OpacityProperty, Value = 1d });
            hdrLabel.Triggers.Add(hdrEnabledTrigger);

            var hdrDisabledTrigger = new Trigger(typeof(Label)) { Property = VisualElement.IsEnabledProperty, Value = "False" };
            hdrDisabledTrigger.Setters.Add(new Setter { Property = VisualElement.OpacityProperty, Value = 0.5 });
            hdrLabel.Triggers.Add(hdrDisabledTrigger);

            settingGrid.Children.Add(hdrLabel);

            var currentSettingLayout = new StackLayout();
            Grid.SetColumn(currentSettingLayout, 1);
            currentSettingLayout.VerticalOptions = LayoutOptions.CenterAndExpand;
            currentSettingLayout.Margin = (Thickness)FindStaticResource("ScanCurrentSettingMargin");
            currentSettingLayout.HorizontalOptions = LayoutOptions.Center;

            var scanTimeLabel = new Label();
            scanTimeLabel.SetBinding(Label.TextProperty, new Binding("ScanTimeText"));
            scanTimeLabel.Style = (Style)FindStaticResource("ScanTimeStyle");
            scanTimeLabel.VerticalOptions = LayoutOptions.CenterAndExpand;
            scanTimeLabel.HorizontalOptions = LayoutOptions.CenterAndExpand;
            currentSettingLayout.Children.Add(scanTimeLabel);

            var separatorLine = new BoxView();
            separatorLine.HeightRequest = (double)FindStaticResource("ScanSeparatorLineViewHeight");
            separatorLine.WidthRequest = (double)FindStaticResource("ScanSeparatorLineViewWidth");
            separatorLine.VerticalOptions = LayoutOptions.Center;
            separatorLine.HorizontalOptions = LayoutOptions.CenterAndExpand;
            separatorLine.BackgroundColor = (Color)FindStaticResource("StandardTitleColor");
            currentSettingLayout.Children.Add(separatorLine);

            var scanModeLabel = new Label();
            scanModeLabel.SetBinding(Label.TextProperty, new Binding("ScanModeText"));
            scanModeLabel.Style = (Style)FindStaticResource("ScanModeStyle");
            scanModeLabel.VerticalOptions = LayoutOptions.CenterAndExpand;
            scanModeLabel.HorizontalOptions = LayoutOptions.CenterAndExpand;
            currentSettingLayout.Children.Add(scanModeLabel);

            settingGrid.Children.Add(currentSettingLayout);

            var openSettingView = new ScanSettingImageView();
            openSettingView.Source = "ic_scan_open_setting.png";
            openSettingView.SetBinding(VisualElement.IsEnabledProperty, new Binding("IsScanSettingAvailable", BindingMode.TwoWay));
            openSettingView.BackgroundColor = Color.Transparent;
            Grid.SetColumn(openSettingView, 2);
            openSettingView.VerticalOptions = LayoutOptions.CenterAndExpand;
            openSettingView.HorizontalOptions = LayoutOptions.EndAndExpand;
            settingGrid.Children.Add(openSettingView);

            var scanTimeOptionButton = new Button();
            scanTimeOptionButton.BackgroundColor = Color.Transparent;
            scanTimeOptionButton.VerticalOptions = LayoutOptions.FillAndExpand;
            scanTimeOptionButton.HorizontalOptions = LayoutOptions.FillAndExpand;
            scanTimeOptionButton.Clicked += OnScanTimeOptionClickedAsync;
            scanTimeOptionButton.SetBinding(VisualElement.IsEnabledProperty, new Binding("IsScanSettingAvailable", BindingMode.TwoWay));
            Grid.SetColumnSpan(scanTimeOptionButton, 3);
            settingGrid.Children.Add(scanTimeOptionButton);

            settingFrame.Content = settingGrid;
            rootLayout.Children.Add(settingFrame);

            Content = rootLayout;
        }

        private object FindStaticResource(string key)
        {
            // The page dictionary holds only InverseBoolConverter, so every other key falls
            // through to the application resources.
            if (Resources != null && Resources.TryGetValue(key, out var value))
            {
                return value;
            }
            return Application.Current.Resources[key];
        }

#pragma warning restore CS1591 // Missing XML comment for publicly visible type or member 'NewScanPage.NewScanPage()'
    }
}
