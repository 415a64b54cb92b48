/*
 * Collects the app's shared constants outside analytics: string keys, numeric limits, delays and
 * thresholds, date and number format strings, regular expressions for project names, templates for
 * embedded HTML document names, and enums for scanner, scan, settings and UI states. Almost
 * everything is a compile-time const; the notification texts and the preview size are static
 * readonly and are set once when the class is first used. Several groups must stay consistent with
 * each other, such as enum Description texts with matching display strings, and the project date
 * format with the regex that recognises it.
 */
using privaro.Models;
using System.ComponentModel;

namespace privaro.Constants
{
    /// <summary>
    /// Public static class Constant
    /// </summary>
    public static class Constant
    {
        /// <summary>
        /// Keys here are plain strings, so a key only works if every place that uses it has the
        /// identical text.
        /// </summary>
        public const string ScannerStatus = "ScannerStatus";
        public const string ScannerProgress = "ScannerProgress";
        public const string BatteryState = "BatteryState";

        #region ScanListPage message           
        public const string ScannerInitializing = "ScannerInitializing";
        public const string ScannerStart = "ScannerStart";
        public const string ScannerStop = "ScannerStop";
        public const string ScannerPostProcessing = "ScannerPostProcessing";
        public const string ScannerDisconnectError = "ScannerDisconnectError";
        public const string DisconnectCompleted = "DisconnectCompleted";
        public const string ScannerSuspend = "ScannerSuspend";
        public const string ScannerResume = "ScannerResume";
        /// <summary>
        /// Some values differ from their constant names, such as "Scan Progress" and "ScanPause";
        /// match by value, not by name.
        /// </summary>
        public const string ScanProgress = "Scan Progress";
        public const string ScannerPause = "ScanPause";
        public const string ScanListData = "Scan List Data";
        public const string ScanProjectListData = "Scan Project List Data";
        public const string ReconnectionCancelledMessage = "ReconnectionCancelledMessage";
        public const string ReconnectionSucceededMessage = "ReconnectionSucceededMessage";
        public const string ScanListFetchError = "ScanListFetchError";
        public const string ScanProjectListFetchError = "ScanProjectListFetchError";
        public const string ScanDataDelete = "ScanDataDelete";
        public const string FormatSDCardStatus = "FormatSDCardStatus";
        public const string WifiChannelFetchComplete = "WifiChannelFetchComplete";
        public const string WifiChannelFetchError = "WifiChannelFetchError";
        public const string ChangeWifiChannelStatus = "ChangeWifiChannel";
        public const string ErrorMsg = "Error Msg";
        public const string TornadoLicenseLoaded = "TornadoLicenseLoaded";
        /// <summary>
        /// These two use upper snake case while their neighbours use PascalCase; the exact text is
        /// what counts.
        /// </summary>
        public const string ConnectedSSID = "CONNECTED_SSID";
        public const string CurrentSSID = "CurrentSSID";
        public const string ConnectedStatus = "CONNECTED_STATUS";
        public const string ShouldReconnect = "SHOULD_RECONNECT";
        public const string InitialConnectionErrorMsg = "Connection Error Msg";
        public const string ConnectMsg = "ConnectionStatus";
        #endregion ScanListPage message
        public const string UnloadInterfaces = "UNLOAD";

        public const string IPAddress = "IPAddress";
        public const string Port = "Port";
        public const string DefaultIP = "10.40.76.176";
        public const string DefaultPort = "8080";

        /// <summary>
        /// Declared float, so dividing a whole number by it keeps the fraction: 1536 / GBUnit gives
        /// 1.5, not 1.
        /// </summary>
        public const float GBUnit = 1024;

        public const string ScanModeSelected = "ScanModeSelected";

        public const int ScanWifiSelectDelay = 200;
        /*Unit Of Measurement - Start*/
        public const string UnitType = "UnitType";

        /*Unit Of Measurement - End*/
        public const string DecimalType = "DecimalType";
        /// <summary>
        /// Each option is the smallest step shown, from one to four decimal places: ".01" stands
        /// for two places.
        /// </summary>
        public const string DecimalType1 = ".1";
        public const string DecimalType01 = ".01";
        public const string DecimalType001 = ".001";
        public const string DecimalType0001 = ".0001";

        public const string Automatic = "Auto";
        public const string Automatic24GHz = "Auto 2.4GHz";
        public const string Automatic5GHz = "Auto 5GHz";
        /// <summary>
        /// Both texts must stay equal to the Description attributes of ScannerFrequency ("2.4 Ghz"
        /// and "5.0 Ghz"), including the lower-case "hz".
        /// </summary>
        public const string Frequency2_4 = "2.4 Ghz";
        public const string Frequency5_0 = "5.0 Ghz";

        public const string JPG_FORMAT = ".jpg";
        public const string POINT_CLOUD_FORMAT = ".tzf";

        public const string ScannerPassword = "ScannerPassword";

        /// <summary>
        /// MMM is the culture's abbreviated month name, so the formatted text depends on the
        /// current culture.
        /// </summary>
        public const string DATE_FORMAT = "MMM dd yyyy";
        public const string ConnectHardware = "ConnectHardware";
        public const string ScannerLicenseDownloaded = "LicenseDownloaded";
        public const string ScannerLicenseDownloadStarted = "LicenseDownloadStarted";
        public const string ScannerWiFiNamePatternX7 = "BRIMETO-X7";
        public const string DismissReconnectionUI = "DismissReconnectionUI";

        public const int StorageDigitsToRound = 2;

        public const int FormatPopupDelay = 4000;

        public const string ScannerConnectionHistory = "ScannerConnectionHistory";
        public const int MaxConnectionHistoryCount = 5;
        /// <summary>
        /// MMMM prints the full month name and h:mm tt a 12-hour clock with the culture's AM/PM
        /// designator, which is empty in cultures that define none.
        /// </summary>
        public const string ConnectionHistoryDateFormat = "dd MMMM yyyy h:mm tt";

        public const string GoogleHostAddress = "https://www.google.com";

        public const string NoSDCardError = "NoSDCardError";

        public const string PauseAnimationTitle = "PauseUIFadeAnimator";

        public enum ConnectionViewMode
        {
            NewScannerMode,
            ConnectionHistoryMode,
            SettingsChange
        }

        public enum Level
        {
            Critical,
            Warning,
            Normal,
        }

        public enum FileTypes
        {
            TermsAndCondition,
            PrivacyPolicy
        }

        public enum DocumentType
        {
            EULA,
            OpenSourceCodeAttribution
        }

        /// <summary>
        /// {0} takes a language code; with DefaultLang this yields
        /// privaro.Docs.privacy_policy_eng.html.
        /// </summary>
        public const string PrivacyPolicyHtmlPage = "privaro.Docs.privacy_policy_{0}.html";
        /// <summary>
        /// Filled in like the privacy page: with DefaultLang, string.Format gives
        /// privaro.Docs.terms_and_conditions_eng.html, and the attribution page follows the same
        /// pattern.
        /// </summary>
        public const string TermsAndConditionsHtmlPage = "privaro.Docs.terms_and_conditions_{0}.html";
        public const string OpenSourceAttributionHtmlPage = "privaro.Docs.open_source_attribution_{0}.html";
        public const string HtmlExtension = ".html";
        /// <summary>
        /// A three-letter code for the document names; DefaultLanguage further down is the
        /// two-letter "en", so the two are not interchangeable.
        /// </summary>
        public const string DefaultLang = "eng";

        public const string SoundEnabled = "SoundEnabled";
        public const string NotificationEnabled = "NotificationEnabled";

        public const string ScanInfoStyle = "ScanInfoStyle";
        public const string ScanTimeTextStyle = "ScanTimeTextStyle";
        public const string LabelDisplayViewStyle = "LabelDisplayViewStyle";
        public const string ScanTimerStyle = "ScanTimerStyle";
        public const string TimerFontStyle = "TimerFontStyle";
        public const string TimerUIInitStyle = "TimerUIInitStyle";
        public const string TimerFontInitStyle = "TimerFontInitStyle";
        public const string TimerUIProgressStyle = "TimerUIProgressStyle";
        public const string TimerFontProgressStyle = "TimerFontProgressStyle";
        public const string ScanInfoEnabledStyle = "ScanInfoEnabledStyle";
        public const string ScanInfoDisabledStyle = "ScanInfoDisabledStyle";
        public const string ScanTimeTextEnableStyle = "ScanTimeTextEnableStyle";
        public const string ScanTimeTextDisableStyle = "ScanTimeTextDisableStyle";
        public const string LabelDisplayViewEnabledStyle = "LabelDisplayViewEnabledStyle";
        public const string LabelDisplayViewBaseStyle = "LabelDisplayViewBaseStyle";
        public const string X7ScannerWiFiPassword = "<scanner-wifi-password>";
        public const string HTMLLinkClicked = "HTMLLinkClicked";

        public const string SonicSupportEmailID = "";
        public const string DeveloperSettingsFeedbackEmail = "DeveloperSettingsFeedbackEmail";

        public const string EditorEnableBorderColorStyle = "PrimaryThemeLightColor";
        public const string EditorDefaultBorderColorStyle = "BoxViewGray";

        /// <summary>
        /// ToString returns the member name; the display text lives only in the Description
        /// attribute and has to be read by reflection. Ch1_5GHzDFS has no matching string constant
        /// in this class.
        /// </summary>
        public enum ScannerFrequency
        {
            [Description("Auto")]
            Auto,

            [Description("2.4 Ghz")]
            Freq2_4ghz,

            [Description("5.0 Ghz")]
            Freq5ghz,

            [Description("5.0 Ghz DFS")]
            Ch1_5GHzDFS,
        }

        /// <summary>
        /// Raw channel values of the automatic channel in each band.
        /// </summary>
        public enum ScannerChannel
        {
            Automatic2_4ghz = 1000,
            Automatic5ghz = 2000,
        }

        /// <summary>
        /// Values rise from Low to High, so a reading is placed by numeric comparison: -55 is above
        /// Medium (-60) and below High (-50).
        /// </summary>
        public enum WiFiStrength
        {
            Low = -75,
            Medium = -60,
            High = -50,
        }

        //Notification Bar
        public const string PauseResumeScanFromNotification = "PauseResumeScanFromNotification";
        public const string StopScanFromNotification = "StopScanFromNotification";

        /// <summary>
        /// Static readonly, so each text is taken from the resources once, when the class is first
        /// used; a later change of resource culture does not update these fields.
        /// </summary>
        public static readonly string NotificationMessage = Resource.AppResources.NotificationMessage;
        public static readonly string NotificationScanResume = Resource.AppResources.NotificationBtnResume;
        public static readonly string NotificationScanPause = Resource.AppResources.NotificationBtnPause;
        public static readonly string NotificationScanStop = Resource.AppResources.NotificationBtnStop;

        public const string NotificationActionPause = "NotificationActionPause";
        public const string NotificationActionResume = "NotificationActionResume";
        public const string NotificationActionStop = "NotificationActionStop";

        /// to ensure wifi channel change is completed before updating menu options
        public const int ChannelUpdateDelay = 60 * 1000;
        public const string FileNameSeparator = "_";

        public const string DefaultLanguage = "en";

        public const string UserTID = "UserTID";
        public const string UserEmailId = "UserEmailId";

        /// <summary>
        /// Must match the Description texts of ImageOverlapType member for member: OverlapType0 is
        /// "15", OverlapType1 "20", OverlapType2 "30".
        /// </summary>
        public const string OverlapType0Text = "15";
        public const string OverlapType1Text = "20";
        public const string OverlapType2Text = "30";
        public const string EmailTextEncoding = "text/plain";
        public const string EmailMIMEtype = "file/log";
        public const string LogFileName = "application.log";
        public const string TempLogFileName = "TempApplication.log";
        //Guest users does not have write permission to TPSDK log directory.
        public const string TPSDKLogDirectoryName = "PerspectiveTPSDKLogs";
        public const string TempTPSDKLogFileName = "TempTPSDKLogFile.log";

        public const string LogDirectoryName = "PerspectiveLogs";
        public const string LogEmailSubject = "Application Logs - Perspective Mobile";
        public const string LogEmailTitle = "Sending mail";
        public const string SendEmailError = "EmailClientNotConfigured";

        public const string DeviceDetails = "Device Details :-";
        public const string Platform = "Platform:";
        public const string OSVersion = "OS Version:";
        public const string DeviceModel = "Device Model:";
        public const string DeviceIdiom = "Idiom:";
        public const string AppVersionsDetails = "App Version :-";
        public const string UnitMeter = "m";
        public const string UnitMilliMeter = "mm";
        public const string UnitMPts = "MPts";
        public const string UnitFeet = "ft";
        /// <summary>
        /// Two fixed decimals: 3.456 formats as "3.46" and 3 as "3.00".
        /// </summary>
        public const string FeetValueFormat = "0.00";

        public const int Zero = 0;
        public const int RightMarginSpacing = 30;

        public const double OneUnit = 1.0;

        public const string ScannerErrorOccured = "ScannerErrorOccured";
        public const string SensorInternalErrorOccured = "ScannerInternalErrorOccured";
        public const string PowerSourceErrorOccured = "PowerSourceErrorOccured";
        public enum ReconnectionMessageType
        {
            Reconnecting,
            WiFiNotEnabled,
            RetryLimitExceeded,
            Finished,
            Suspended,
        }

        public enum AppPrerequisiteStatus
        {
            Statisfied,
            AppPermissionError,
            LocationServiceDisabledError
        }

        public enum AppEnvironment
        {
            STAG,
            PROD,
        }

        public const string OnScannerStateChanged = "OnScannerStateChanged";
        /// <summary>
        /// As a C# string this is \.\.\. ; used as a regular expression it matches three literal
        /// dots, because each dot is escaped.
        /// </summary>
        public const string OperationInProgressSymbol = "\\.\\.\\.";
        
        #region Project/Scan list
        /// <summary>
        /// Anchored at the start: 1 to 4 digits, two dash-separated groups of 1 to 2 digits, an
        /// underscore, three more such groups and a trailing underscore. ProjectDateTimeFormat plus
        /// ProjectDateNameSeparator produces field widths 4, 2, 2 and 2, 2, 2, all within these
        /// ranges, so such a prefix always matches.
        /// </summary>
        public const string ProjectNameDateTimeRegEx = @"^\d{1,4}-\d{1,2}-\d{1,2}_\d{1,2}-\d{1,2}-\d{1,2}_";
        /// <summary>
        /// Matches only a parenthesised number at the very end: "Site (2)" matches "(2)", while
        /// "Site (x)" and "Site (2) a" do not; the space before the bracket is not part of the
        /// match.
        /// </summary>
        public const string DuplicateProjectNameSuffixRegEx = @"\(\d+\)$";

        /// <summary>
        /// HH is the 24-hour clock and every field is zero-padded, so stamps in this format sort as
        /// plain text in time order.
        /// </summary>
        public const string ProjectDateTimeFormat = "yyyy-MM-dd_HH-mm-ss";
        public const string ProjectDateNameSeparator = "_";
        /// <summary>
        /// In .NET custom formats the slash is the culture's date separator, so some cultures print
        /// a different character there.
        /// </summary>
        public const string ProjectDateDisplayFormat = "MM/dd/yyyy";
        /// <summary>
        /// Static readonly because a struct such as Size cannot be const; the size keeps a 2:1
        /// width-to-height ratio.
        /// </summary>
        public static readonly System.Drawing.Size PreviewImageStandardSize = new System.Drawing.Size(2048, 1024);

        public const string ProjectListRowHeightKey = "ProjectListRowHeight";
        #endregion  Project/Scan list

        /// <summary>
        /// 1026 is not a member of DiagnosticsCommandId, whose values start at 1027.
        /// </summary>
        public const int CurrentChannelCommandID = 1026;
        public const string ChannelPrefix = "Channel";
        /// <summary>
        /// -1 lies outside every zero-based index or count, which is what lets it mark "no value"
        /// for this and UnknownNextScanNumber.
        /// </summary>
        public const int InvalidImagePositionIndex = -1;
        public const string PanoramaID = "PANORAMA_ID_";
        public const int UnknownNextScanNumber = -1;

        public const string QuestionMark = "?";
        public const string BRASATECLogFilePath = "BRASATECLogFilePath";
        public const int NetworkRequestTimeout = 40 * 1000; // 40 secs

        public const string DoubleQuote = "\"";
        public const string ImageSettingsOptionSeparator = " (";
        public const string Underscore = "_";

        public const string EULAHtmlPage = "privaro.Docs.eula_{0}.html";

        public const string EULAStatus = "EULAStatus";

        /// <summary>
        /// The limits are ordered 10 below 25, splitting a charge percentage into three ranges,
        /// matching the three members of Level.
        /// </summary>
        public const int BatteryCritialLimit = 10;
        public const int BatteryLowLimit = 25;

        public const int StorageWarningLimit = 850;
        public const int ScannerLogsSize = 50;

        /// <summary>
        /// The charge steps descend from 95 to 50 with uneven gaps of 5, 10, 20 and 10.
        /// </summary>
        public const int BatteryChargeLevelFull = 95;
        public const int BatteryChargeLevel90 = 90;
        public const int BatteryChargeLevel80 = 80;
        public const int BatteryChargeLevel60 = 60;
        public const int BatteryChargeLevel50 = 50;

        #region PreviewImage
        public const string ImagePreviewPrefix = "Preview";
        public const string TempPreviewFileName = "TempScanPreview.jpg";
        #endregion PreviewImage

        #region Localization
        /// <summary>
        /// "zh" is the short code; "zh-CHS" and "pt-BR" are the full culture names listed as
        /// supported.
        /// </summary>
        public const string LangCodeChineseShort = "zh";
        public const string SupportedLangCodeChinese = "zh-CHS";
        public const string SupportedLangCodePortugueseBr = "pt-BR";
        #endregion Localization

        public const string CopyRightInfo = "© 2021 Vendor Inc.";

        public const string UrlProtocolHttp = "http";
        /// <summary>
        /// Dotted version text; compared as plain strings, "2.10" would sort before "2.9", so
        /// compare the parts as numbers.
        /// </summary>
        public const string CompatibleFirmwareMinVersion = "2.2.24";
        public const int PostScanCompleteDelay = 2000;
        public const string FailureReasonDeleteNotAllowed = "DeleteNotAllowed";
        public const int ImageOverlap15HDRDelay = 2;
        public const int ImageOverlap30HDRDelay = 4;
        /// <summary>
        /// For each overlap, the HDR extra time minus the plain one equals the HDR delay: 3 - 1 = 2
        /// for 15, and 6 - 2 = 4 for 30. The overlap 30 values are double the overlap 15 ones.
        /// </summary>
        public const int ExtraScanTimeIO15 = 1;
        public const int ExtraScanTimeIO15WithHDR = 3;
        public const int ExtraScanTimeIO30 = 2;
        public const int ExtraScanTimeIO30WithHDR = 6;
        public const int AckPopupDelay = 3000;
        public const string ImageSettingsOptionEndSeparator = ")";
        public const string PlusSymbol = "+";

        public const string PrivacyPolicyUrl = "https://www.vendor.example/Corporate/Privacy.aspx#VI";

        public const string PrivacyPolicyStaticLink = "privacy";
        public const string TermsOfServiceStaticLink = "termsOfService";
        public const string EmailIdAccessConsent = "EmailIdAccessConsent";

        public const string LocalhostIPAddress = "127.0.0.1";
        public const int LocalhostPort = 22;
        public const int LocalhostPingDelayInMS = 3000;

        public const string WiFiJoinFailureEventMessage = "App failed to connect to scanner WiFi";
        public const string CustomModelDirectory = "CustomModels";

        public const string HDROption = "HDR";

        /// <summary>
        /// Sdk version 2020.2.122.21997 compatible
        /// </summary>
        public const string TPSDKVersion = "2020.2.122.21997";
        /// <summary>
        /// Member names number 0 to 2 while the overlap figure is only in Description, so the
        /// figure comes from the attribute, not from the name or the underlying value.
        /// </summary>
        public enum ImageOverlapType
        {
            [Description("15")]
            OverlapType0,

            [Description("20")]
            OverlapType1,

            [Description("30")]
            OverlapType2
        }

        public enum ImageOverlapSize
        {
            IMG_15 = 45,
            IMG_30 = 90
        }

        public enum ScanModeType
        {
            Standard,
            HighSensitivity,
            Precision,
        }

        /// <summary>
        /// Numbered from 1 so the values line up with the L1 to L3 suffixes of ScanTypeSize and
        /// ScanTimeType.
        /// </summary>
        public enum SubLevelType
        {
            Level1 = 1,
            Level2 = 2,
            Level3 = 3
        }

        /// <summary>
        /// Within each prefix the sizes rise with level (110, 350, 710 and 140, 280, 610), but HS
        /// is larger than ST only at level 1.
        /// </summary>
        public enum ScanTypeSize
        {
            ST_L1_SIZE = 110,
            ST_L2_SIZE = 350,
            ST_L3_SIZE = 710,
            HS_L1_SIZE = 140,
            HS_L2_SIZE = 280,
            HS_L3_SIZE = 610,
        }

        /// <summary>
        /// Members share values: HS_L1 and ST_L2 are both 4, and HS_L2 and ST_L3 are both 7.
        /// Casting 4 to this enum, or calling ToString on it, can give either name, so compare
        /// numbers rather than names.
        /// </summary>
        public enum ScanTimeType
        {
            ST_L1 = 2,
            ST_L2 = 4,
            ST_L3 = 7,
            HS_L1 = 4,
            HS_L2 = 7,
            HS_L3 = 15,
        }
        public enum ScanDataType
        {
            ScanProject,
            ScanFile
        }

        public enum ScanMainViewStatus
        {
            ReadyForScan,
            ScanningProcess,
            ScanFinished
        }

        public enum ScanModeButtonState
        {
            Selected,
            Allowed,
            NotAllowed
        }

        /// <summary>
        /// Four metric and four imperial spacings, listed in the same order from smallest to
        /// largest (10 to 80, and 30 to 260).
        /// </summary>
        public enum ScanSpacingType
        {
            ScanSpacing10 = 10,
            ScanSpacing35 = 35,
            ScanSpacing50 = 50,
            ScanSpacing80 = 80,
        }

        public enum ScanSpacingImperialType
        {
            ScanSpacing30 = 30,
            ScanSpacing100 = 100,
            ScanSpacing160 = 160,
            ScanSpacing260 = 260,
        }

        /**** For Sonic FlowChart view ***/

        public enum PrimaryActionMode
        {
            New,
            NewScan,
            Initialising,
            Scanning,
            Capturing,
            Paused,
        }

        /// <summary>
        /// Members follow a scan's life, with a requested state before paused, resumed and stopped.
        /// With no explicit values they are numbered 0 upward in declaration order, so inserting a
        /// member shifts the numbers of every member after it.
        /// </summary>
        public enum ScanStatus
        {
            NotStarted,
            NewScanRequested,
            ScanInitializing,
            ScanningInProgress,
            ScanPauseRequested,
            ScanPaused,
            ScanResumeRequested,
            ScanResumed,
            ScanStopRequested,
            ScanStopped,
            ScanPostProcessing,
            ScanCompleted,
        }

        public enum NotificationType
        {
            ScanInProgress,
            ScanPaused,
            ScanStopped,
            Default,
            Warning,
            Scanner_Warning,
            Scanner_Error,
        }

        public enum SettingUnitType
        {
            Imperial,
            Metric,
        }

        /// <summary>
        /// Explicit values, unlike most enums in this class, so adding members does not shift them.
        /// </summary>
        public enum DiagnosticsCommandId
        {
            SelfLeveling = 1027,
            LEDColor = 1030,
            LEDLevellingGuide = 1031,
        }

        public enum DropdownViewType
        {
            Standard,
            ImageText,
        }

        public enum LicensingType
        {
            V1Licensing,
            V2Licensing,
        }

        public enum WiFiActivationDelay
        {
            DFS_Channel = 65,
            Normal_Channel = 10
        }

        public enum LoginUIMode
        {
            Login,
            LoginInProgress,
            LicenseDownload,
        }

        public enum MainMenuType
        {
            AllProject,
            Settings,
            Feedback,
            About
        }
        
        public enum TutorialViewType
        {          
            InitialOnboard,
            ProjectListSearch,
            ProjectListFilter,
            ProjectListNewItem,
            ScanListView,
            ScanListNewScan,
        }

        public enum ResultViewMode
        {
            AllResult,
            SearchResult,
        }
    }
}
