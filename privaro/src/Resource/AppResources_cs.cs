using System;
using System.Linq;
using System.Text;
using Xamarin.Forms;

namespace privaro.Resource
{
    /// <summary>
    /// Resource class to support localisation
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class AppResources_cs
    {
        /// <summary>
        /// The resource manager
        /// </summary>
        private static System.Resources.ResourceManager resourceMan;

        /// <summary>
        /// The culture
        /// </summary>
        private static System.Globalization.CultureInfo resourceCulture;

        /// <summary>
        /// Prevents a default instance of the <see cref="AppResources_cs"/> class from being created.
        /// </summary>
        internal AppResources_cs()
        {
        }

        /// <summary>
        /// Gets the resource manager.
        /// </summary>
        /// <value>
        /// The resource manager.
        /// </value>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            // The manager is created on first access and reused after that, so the first text
            // looked up pays the cost of building it. Every property below goes through this
            // getter, never through the field directly.
            get
            {
                // check whether the resource manager is null
                if (object.Equals(null, resourceMan))
                {
                    // The base name must match the manifest name of the embedded .resources file,
                    // namespace plus file name, here "privaro.Resource.AppResources.cs". If it
                    // does not match, nothing fails at this line. The first GetString call throws
                    // MissingManifestResourceException instead, because the neutral resources
                    // cannot be found.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("privaro.Resource.AppResources.cs", typeof(AppResources_cs).Assembly);
                    // The manager is built in a local and only then stored, so the field is never
                    // seen holding a half-set value. Once stored it is never replaced.
                    resourceMan = temp;
                }

                // Every caller gets the same cached instance. ResourceManager caches its resource
                // sets by culture, so repeated lookups do not reload the resources.
                return resourceMan;
            }
        }

        /// <summary>
        /// Gets or sets the culture.
        /// </summary>
        /// <value>
        /// The culture.
        /// </value>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            // Null is the normal value here. A null culture passed to GetString makes
            // ResourceManager use the thread's CurrentUICulture at the moment of each lookup.
            get
            {
                // Returns only what was last assigned. It does not report the culture actually
                // used for lookups, which is the thread UI culture while this is null.
                return resourceCulture;
            }

            // The new value affects every property read after the assignment, because each
            // property calls GetString again on every read. Strings already read and stored by
            // callers keep the old language until they are read again.
            set
            {
                // A culture with no matching satellite resources falls back through its parent
                // cultures to the neutral resources. A key missing everywhere makes GetString
                // return null rather than throw, so callers can receive null text.
                resourceCulture = value;
            }
        }

        /// <summary>
        /// Localies "About" String.
        /// </summary>
        /// <value>
        /// About locale value
        /// </value>
        internal static string About => ResourceManager.GetString("About", resourceCulture);

        /// <summary>
        /// Localies "ActiveInternetConnection" String.
        /// </summary>
        /// <value>
        /// ActiveInternetConnection locale value
        /// </value>
        internal static string ActiveInternetConnection => ResourceManager.GetString("ActiveInternetConnection", resourceCulture);

        /// <summary>
        /// Localies "AddScanLabel" String.
        /// </summary>
        /// <value>
        /// AddScanLabel locale value
        /// </value>
        internal static string AddScanLabel => ResourceManager.GetString("AddScanLabel", resourceCulture);

        /// <summary>
        /// Localies "AdjustSettings" String.
        /// </summary>
        /// <value>
        /// AdjustSettings locale value
        /// </value>
        internal static string AdjustSettings => ResourceManager.GetString("AdjustSettings", resourceCulture);

        /// <summary>
        /// Localies "Advanced" String.
        /// </summary>
        /// <value>
        /// Advanced locale value
        /// </value>
        internal static string Advanced => ResourceManager.GetString("Advanced", resourceCulture);

        /// <summary>
        /// Localies "AgreeText" String.
        /// </summary>
        /// <value>
        /// AgreeText locale value
        /// </value>
        internal static string AgreeText => ResourceManager.GetString("AgreeText", resourceCulture);

        /// <summary>
        /// Localies "AlertCancel" String.
        /// </summary>
        /// <value>
        /// AlertCancel locale value
        /// </value>
        internal static string AlertCancel => ResourceManager.GetString("AlertCancel", resourceCulture);

        /// <summary>
        /// Localies "AlertDisconnectScannerMessage" String.
        /// </summary>
        /// <value>
        /// AlertDisconnectScannerMessage locale value
        /// </value>
        internal static string AlertDisconnectScannerMessage => ResourceManager.GetString("AlertDisconnectScannerMessage", resourceCulture);

        /// <summary>
        /// Localies "AlertNo" String.
        /// </summary>
        /// <value>
        /// AlertNo locale value
        /// </value>
        internal static string AlertNo => ResourceManager.GetString("AlertNo", resourceCulture);

        /// <summary>
        /// Localies "AlertOKButtonTitle" String.
        /// </summary>
        /// <value>
        /// AlertOKButtonTitle locale value
        /// </value>
        internal static string AlertOKButtonTitle => ResourceManager.GetString("AlertOKButtonTitle", resourceCulture);

        /// <summary>
        /// Localies "AlertStopScanAccept" String.
        /// </summary>
        /// <value>
        /// AlertStopScanAccept locale value
        /// </value>
        internal static string AlertStopScanAccept => ResourceManager.GetString("AlertStopScanAccept", resourceCulture);

        /// <summary>
        /// Localies "AlertStopScanCancel" String.
        /// </summary>
        /// <value>
        /// AlertStopScanCancel locale value
        /// </value>
        internal static string AlertStopScanCancel => ResourceManager.GetString("AlertStopScanCancel", resourceCulture);

        /// <summary>
        /// Localies "AlertStopScanMessage" String.
        /// </summary>
        /// <value>
        /// AlertStopScanMessage locale value
        /// </value>
        internal static string AlertStopScanMessage => ResourceManager.GetString("AlertStopScanMessage", resourceCulture);

        /// <summary>
        /// Localies "AlertStopScanNote" String.
        /// </summary>
        /// <value>
        /// AlertStopScanNote locale value
        /// </value>
        internal static string AlertStopScanNote => ResourceManager.GetString("AlertStopScanNote", resourceCulture);

        /// <summary>
        /// Localies "AlertStopScanTitle" String.
        /// </summary>
        /// <value>
        /// AlertStopScanTitle locale value
        /// </value>
        internal static string AlertStopScanTitle => ResourceManager.GetString("AlertStopScanTitle", resourceCulture);

        /// <summary>
        /// Localies "AlertTitle" String.
        /// </summary>
        /// <value>
        /// AlertTitle locale value
        /// </value>
        internal static string AlertTitle => ResourceManager.GetString("AlertTitle", resourceCulture);

        /// <summary>
        /// Localies "AlertYes" String.
        /// </summary>
        /// <value>
        /// AlertYes locale value
        /// </value>
        internal static string AlertYes => ResourceManager.GetString("AlertYes", resourceCulture);

        /// <summary>
        /// Localies "AllProjects" String.
        /// </summary>
        /// <value>
        /// AllProjects locale value
        /// </value>
        internal static string AllProjects => ResourceManager.GetString("AllProjects", resourceCulture);

        /// <summary>
        /// Localies "AppExitConfirmMessage" String.
        /// </summary>
        /// <value>
        /// App exit confirm locale value
        /// </value>
        internal static string AppExitConfirmMessage => ResourceManager.GetString("AppExitConfirmMessage", resourceCulture);

        /// <summary>
        /// Localies "AppVersion" String.
        /// </summary>
        /// <value>
        /// App version locale value
        /// </value>
        internal static string AppVersion => ResourceManager.GetString("AppVersion", resourceCulture);

        /// <summary>
        /// Localies "Battery" String.
        /// </summary>
        /// <value>
        /// Battery locale value
        /// </value>
        internal static string Battery => ResourceManager.GetString("Battery", resourceCulture);

        /// <summary>
        /// Localies "BatteryInfo" String.
        /// </summary>
        /// <value>
        /// BatteryInfo locale value
        /// </value>
        internal static string BatteryInfo => ResourceManager.GetString("BatteryInfo", resourceCulture);

        /// <summary>
        /// Localies "BatteryInfoCritical" String.
        /// </summary>
        /// <value>
        /// BatteryInfoCritical locale value
        /// </value>
        internal static string BatteryInfoCritical => ResourceManager.GetString("BatteryInfoCritical", resourceCulture);

        /// <summary>
        /// Localies "Begin" String.
        /// </summary>
        /// <value>
        /// Begin locale value
        /// </value>
        internal static string Begin => ResourceManager.GetString("Begin", resourceCulture);

        /// <summary>
        /// Localies "CancelMsg" String.
        /// </summary>
        /// <value>
        /// CancelMsg locale value
        /// </value>
        internal static string CancelMsg => ResourceManager.GetString("CancelMsg", resourceCulture);

        /// <summary>
        /// Localies "CapturingImages" String.
        /// </summary>
        /// <value>
        /// CapturingImages locale value
        /// </value>
        internal static string CapturingImages => ResourceManager.GetString("CapturingImages", resourceCulture);

        /// <summary>
        /// Localies "Channel" String.
        /// </summary>
        /// <value>
        /// Channel locale value
        /// </value>
        internal static string Channel => ResourceManager.GetString("Channel", resourceCulture);

        /// <summary>
        /// Localies "Completed" String.
        /// </summary>
        /// <value>
        /// Completed locale value
        /// </value>
        internal static string Completed => ResourceManager.GetString("Completed", resourceCulture);

        /// <summary>
        /// Localies "Confirmation" String.
        /// </summary>
        /// <value>
        /// Confirmation locale value
        /// </value>
        internal static string Confirmation => ResourceManager.GetString("Confirmation", resourceCulture);

        /// <summary>
        /// Localies "ConnectingToScanner" String.
        /// </summary>
        /// <value>
        /// ConnectingToScanner locale value
        /// </value>
        internal static string ConnectingToScanner => ResourceManager.GetString("ConnectingToScanner", resourceCulture);

        /// <summary>
        /// Localies "ConnectionErrorMsg" String.
        /// </summary>
        /// <value>
        /// ConnectionErrorMsg locale value
        /// </value>
        internal static string ConnectionErrorMsg => ResourceManager.GetString("ConnectionErrorMsg", resourceCulture);

        /// <summary>
        /// Localies "ConnectNewScannerTitle" String.
        /// </summary>
        /// <value>
        /// ConnectNewScannerTitle locale value
        /// </value>
        internal static string ConnectNewScannerTitle => ResourceManager.GetString("ConnectNewScannerTitle", resourceCulture);

        /// <summary>
        /// Localies "ConnectScannerFromWiFiSettings" String.
        /// </summary>
        /// <value>
        /// ConnectScannerFromWiFiSettings locale value
        /// </value>
        internal static string ConnectScannerFromWiFiSettings => ResourceManager.GetString("ConnectScannerFromWiFiSettings", resourceCulture);

        /// <summary>
        /// Localies "ConnectScannerWiFiTitle" String.
        /// </summary>
        /// <value>
        /// ConnectScannerWiFiTitle locale value
        /// </value>
        internal static string ConnectScannerWiFiTitle => ResourceManager.GetString("ConnectScannerWiFiTitle", resourceCulture);

        /// <summary>
        /// Localies "ConnectToScannerMsg" String.
        /// </summary>
        /// <value>
        /// ConnectToScannerMsg locale value
        /// </value>
        internal static string ConnectToScannerMsg => ResourceManager.GetString("ConnectToScannerMsg", resourceCulture);

        /// <summary>
        /// Localies "ConnectToScannerWiFiFromSettings" String.
        /// </summary>
        /// <value>
        /// ConnectToScannerWiFiFromSettings locale value
        /// </value>
        internal static string ConnectToScannerWiFiFromSettings => ResourceManager.GetString("ConnectToScannerWiFiFromSettings", resourceCulture);

        /// <summary>
        /// Localies "CreateAccount" String.
        /// </summary>
        /// <value>
        /// Create Account locale value
        /// </value>
        internal static string CreateAccount => ResourceManager.GetString("CreateAccount", resourceCulture);

        /// <summary>
        /// Localies "CreateProject" String.
        /// </summary>
        /// <value>
        /// CreateProject locale value
        /// </value>
        internal static string CreateProject => ResourceManager.GetString("CreateProject", resourceCulture);

        /// <summary>
        /// Localies "CreateProjectTitle" String.
        /// </summary>
        /// <value>
        /// CreateProjectTitle locale value
        /// </value>
        internal static string CreateProjectTitle => ResourceManager.GetString("CreateProjectTitle", resourceCulture);

        /// <summary>
        /// Localies "CriticalBatteryMessage" String.
        /// </summary>
        /// <value>
        /// CriticalBatteryMessage locale value
        /// </value>
        internal static string CriticalBatteryMessage => ResourceManager.GetString("CriticalBatteryMessage", resourceCulture);

        /// <summary>
        /// Localies "CurrentConfig" String.
        /// </summary>
        /// <value>
        /// CurrentConfig locale value
        /// </value>
        internal static string CurrentConfig => ResourceManager.GetString("CurrentConfig", resourceCulture);

        /// <summary>
        /// Localies "DateCreated" String.
        /// </summary>
        /// <value>
        /// DateCreated locale value
        /// </value>
        internal static string DateCreated => ResourceManager.GetString("DateCreated", resourceCulture);

        /// <summary>
        /// Localies "DecimalDisplay" String.
        /// </summary>
        /// <value>
        /// DecimalDisplay locale value
        /// </value>
        internal static string DecimalDisplay => ResourceManager.GetString("DecimalDisplay", resourceCulture);

        /// <summary>
        /// Localies "DeleteLabel" String.
        /// </summary>
        /// <value>
        /// DeleteLabel locale value
        /// </value>
        internal static string DeleteLabel => ResourceManager.GetString("DeleteLabel", resourceCulture);

        /// <summary>
        /// Localies "DeleteProjectConfirmationCancelButtonLabel" String.
        /// </summary>
        /// <value>
        /// DeleteProjectConfirmationCancelButtonLabel locale value
        /// </value>
        internal static string DeleteProjectConfirmationCancelButtonLabel => ResourceManager.GetString("DeleteProjectConfirmationCancelButtonLabel", resourceCulture);

        /// <summary>
        /// Localies "DeleteProjectConfirmationConfirmButtonLabel" String.
        /// </summary>
        /// <value>
        /// DeleteProjectConfirmationConfirmButtonLabel locale value
        /// </value>
        internal static string DeleteProjectConfirmationConfirmButtonLabel => ResourceManager.GetString("DeleteProjectConfirmationConfirmButtonLabel", resourceCulture);

        /// <summary>
        /// Localies "DeleteProjectConfirmationMessage" String.
        /// </summary>
        /// <value>
        /// DeleteProjectConfirmationMessage locale value
        /// </value>
        internal static string DeleteProjectConfirmationMessage => ResourceManager.GetString("DeleteProjectConfirmationMessage", resourceCulture);

        /// <summary>
        /// Localies "DeleteProjectConfirmationSubTitle" String.
        /// </summary>
        /// <value>
        /// DeleteProjectConfirmationSubTitle locale value
        /// </value>
        internal static string DeleteProjectConfirmationSubTitle => ResourceManager.GetString("DeleteProjectConfirmationSubTitle", resourceCulture);

        /// <summary>
        /// Localies "DeleteProjectConfirmationTitle" String.
        /// </summary>
        /// <value>
        /// DeleteProjectConfirmationTitle locale value
        /// </value>
        internal static string DeleteProjectConfirmationTitle => ResourceManager.GetString("DeleteProjectConfirmationTitle", resourceCulture);

        /// <summary>
        /// Localies "DeleteScanConfirmationSubTitle" String.
        /// </summary>
        /// <value>
        /// DeleteScanConfirmationSubTitle locale value
        /// </value>
        internal static string DeleteScanConfirmationSubTitle => ResourceManager.GetString("DeleteScanConfirmationSubTitle", resourceCulture);

        /// <summary>
        /// Localies "DeleteScanConfirmationTitle" String.
        /// </summary>
        /// <value>
        /// DeleteScanConfirmationTitle locale value
        /// </value>
        internal static string DeleteScanConfirmationTitle => ResourceManager.GetString("DeleteScanConfirmationTitle", resourceCulture);

        /// <summary>
        /// Localies "Discard" String.
        /// </summary>
        /// <value>
        /// Discard locale value
        /// </value>
        internal static string Discard => ResourceManager.GetString("Discard", resourceCulture);

        /// <summary>
        /// Localies "Disconnect" String.
        /// </summary>
        /// <value>
        /// Disconnect locale value
        /// </value>
        internal static string Disconnect => ResourceManager.GetString("Disconnect", resourceCulture);

        /// <summary>
        /// Localies "DisconnectingMessage" String.
        /// </summary>
        /// <value>
        /// Disconnecting scanner in progress
        /// </value>
        internal static string DisconnectingMessage => ResourceManager.GetString("DisconnectingMessage", resourceCulture);

        /// <summary>
        /// Localies "DisconnectScanner" String.
        /// </summary>
        /// <value>
        /// DisconnectScanner locale value
        /// </value>
        internal static string DisconnectScanner => ResourceManager.GetString("DisconnectScanner", resourceCulture);

        /// <summary>
        /// Localies "DisconnectScannerConfirmButtonText" String.
        /// </summary>
        /// <value>
        /// DisconnectScannerConfirmButtonText locale value
        /// </value>
        internal static string DisconnectScannerConfirmButtonText => ResourceManager.GetString("DisconnectScannerConfirmButtonText", resourceCulture);

        /// <summary>
        /// Localies "Dismiss" String.
        /// </summary>
        /// <value>
        /// Dismiss locale value
        /// </value>
        internal static string Dismiss => ResourceManager.GetString("Dismiss", resourceCulture);

        /// <summary>
        /// Localies "DownloadingLicense" String.
        /// </summary>
        /// <value>
        /// DownloadingLicense locale value
        /// </value>
        internal static string DownloadingLicense => ResourceManager.GetString("DownloadingLicense", resourceCulture);

        /// <summary>
        /// Localies "DownloadLicenseError" String.
        /// </summary>
        /// <value>
        /// DownloadLicenseError locale value
        /// </value>
        internal static string DownloadLicenseError => ResourceManager.GetString("DownloadLicenseError", resourceCulture);

        /// <summary>
        /// Localies "DriverInitialisationError" String.
        /// </summary>
        /// <value>
        /// DriverInitialisationError locale value
        /// </value>
        internal static string DriverInitialisationError => ResourceManager.GetString("DriverInitialisationError", resourceCulture);

        /// <summary>
        /// Localies "DuplicateLabelMessage" String.
        /// </summary>
        /// <value>
        /// Already one scan uses the same label. Do wish to replace the existing scan.
        /// </value>
        internal static string DuplicateLabelMessage => ResourceManager.GetString("DuplicateLabelMessage", resourceCulture);

        /// <summary>
        /// Localies "DuplicateLabelMessageTitle" String.
        /// </summary>
        /// <value>
        /// Duplicate label
        /// </value>
        internal static string DuplicateLabelMessageTitle => ResourceManager.GetString("DuplicateLabelMessageTitle", resourceCulture);

        /// <summary>
        /// Localies "EmailError" String.
        /// </summary>
        /// <value>
        /// EmailError locale value
        /// </value>
        internal static string EmailError => ResourceManager.GetString("EmailError", resourceCulture);

        /// <summary>
        /// Localies "EmailIdNotProvided" String.
        /// </summary>
        /// <value>
        /// EmailIdNotProvided locale value
        /// </value>
        internal static string EmailIdNotProvided => ResourceManager.GetString("EmailIdNotProvided", resourceCulture);

        /// <summary>
        /// Localies "EntryLabelTitle" String.
        /// </summary>
        /// <value>
        /// EntryLabelTitle locale value
        /// </value>
        internal static string EntryLabelTitle => ResourceManager.GetString("EntryLabelTitle", resourceCulture);

        /// <summary>
        /// Localies "Error" String.
        /// </summary>
        /// <value>
        /// Error locale value
        /// </value>
        internal static string Error => ResourceManager.GetString("Error", resourceCulture);

        /// <summary>
        /// Localies "Feedback" String.
        /// </summary>
        /// <value>
        /// Feedback locale value
        /// </value>
        internal static string Feedback => ResourceManager.GetString("Feedback", resourceCulture);

        /// <summary>
        /// Localies "FeedbackEmaildID" String.
        /// </summary>
        /// <value>
        /// FeedbackEmaildID locale value
        /// </value>
        internal static string FeedbackEmaildID => ResourceManager.GetString("FeedbackEmaildID", resourceCulture);

        /// <summary>
        /// Localies "FeedbackPlaceholderMessage" String.
        /// </summary>
        /// <value>
        /// FeedbackPlaceholderMessage locale value
        /// </value>
        internal static string FeedbackPlaceholderMessage => ResourceManager.GetString("FeedbackPlaceholderMessage", resourceCulture);

        /// <summary>
        /// Localies "FeedbackScreenDescription" String.
        /// </summary>
        /// <value>
        /// FeedbackScreenDescription locale value
        /// </value>
        internal static string FeedbackScreenDescription => ResourceManager.GetString("FeedbackScreenDescription", resourceCulture);

        /// <summary>
        /// Localies "FeedbackScreenHeaderText" String.
        /// </summary>
        /// <value>
        /// FeedbackScreenHeaderText locale value
        /// </value>
        internal static string FeedbackScreenHeaderText => ResourceManager.GetString("FeedbackScreenHeaderText", resourceCulture);

        /// <summary>
        /// Localies "FeedbackSubject" String.
        /// </summary>
        /// <value>
        /// FeedbackSubject locale value
        /// </value>
        internal static string FeedbackSubject => ResourceManager.GetString("FeedbackSubject", resourceCulture);

        /// <summary>
        /// Localies "FeedbackTermsConditions" String.
        /// </summary>
        /// <value>
        /// FeedbackTermsConditions locale value
        /// </value>
        internal static string FeedbackTermsConditions => ResourceManager.GetString("FeedbackTermsConditions", resourceCulture);

        /// <summary>
        /// Localies "FeedbackTypeGeneral" String.
        /// </summary>
        /// <value>
        /// FeedbackTypeGeneral locale value
        /// </value>
        internal static string FeedbackTypeGeneral => ResourceManager.GetString("FeedbackTypeGeneral", resourceCulture);

        /// <summary>
        /// Localies "FeedbackTypeIssue" String.
        /// </summary>
        /// <value>
        /// FeedbackTypeIssue locale value
        /// </value>
        internal static string FeedbackTypeIssue => ResourceManager.GetString("FeedbackTypeIssue", resourceCulture);
        /// <summary>
        /// Localies "FeedbackTypeProduct" String.
        /// </summary>
        /// <value>
        /// FeedbackTypeProduct locale value
        /// </value>
        internal static string FeedbackTypeProduct => ResourceManager.GetString("FeedbackTypeProduct", resourceCulture);

        /// <summary>
        /// Localies "Filename" String.
        /// </summary>
        /// <value>
        /// Filename locale value
        /// </value>
        internal static string Filename => ResourceManager.GetString("Filename", resourceCulture);

        /// <summary>
        /// Localies "Firmware" String.
        /// </summary>
        /// <value>
        /// Firmware locale value
        /// </value>
        internal static string Firmware => ResourceManager.GetString("Firmware", resourceCulture);

        /// <summary>
        /// Localies "Format" String.
        /// </summary>
        /// <value>
        /// Format locale value
        /// </value>
        internal static string Format => ResourceManager.GetString("Format", resourceCulture);

        /// <summary>
        /// Localies "FormatSDCardConfirmMessage" String.
        /// </summary>
        /// <value>
        /// FormatSDCardConfirmMessage locale value
        /// </value>
        internal static string FormatSDCardConfirmMessage => ResourceManager.GetString("FormatSDCardConfirmMessage", resourceCulture);

        /// <summary>
        /// Localies "FormatSDCardConfirmSubTitle" String.
        /// </summary>
        /// <value>
        /// FormatSDCardConfirmSubTitle locale value
        /// </value>
        internal static string FormatSDCardConfirmSubTitle => ResourceManager.GetString("FormatSDCardConfirmSubTitle", resourceCulture);

        /// <summary>
        /// Localies "FormatSDCardConfirmTitle" String.
        /// </summary>
        /// <value>
        /// FormatSDCardConfirmTitle locale value
        /// </value>
        internal static string FormatSDCardConfirmTitle => ResourceManager.GetString("FormatSDCardConfirmTitle", resourceCulture);

        /// <summary>
        /// Localies "FormatSuccessful" String.
        /// </summary>
        /// <value>
        /// FormatSuccessful locale value
        /// </value>
        internal static string FormatSuccessful => ResourceManager.GetString("FormatSuccessful", resourceCulture);

        /// <summary>
        /// Localies "FormattingSDCard" String.
        /// </summary>
        /// <value>
        /// FormattingSDCard locale value
        /// </value>
        internal static string FormattingSDCard => ResourceManager.GetString("FormattingSDCard", resourceCulture);

        /// <summary>
        /// Localies "Frequency" String.
        /// </summary>
        /// <value>
        /// Frequency locale value
        /// </value>
        internal static string Frequency => ResourceManager.GetString("Frequency", resourceCulture);

        /// <summary>
        /// Localies "GB" String.
        /// </summary>
        /// <value>
        /// GB locale value
        /// </value>
        internal static string GB => ResourceManager.GetString("GB", resourceCulture);

        /// <summary>
        /// Localies "GenericWaitText" String.
        /// </summary>
        /// <value>
        /// GenericWaitText locale value
        /// </value>
        internal static string GenericWaitText => ResourceManager.GetString("GenericWaitText", resourceCulture);

        /// <summary>
        /// Localies "GoToSettings" String.
        /// </summary>
        /// <value>
        /// GoToSettings locale value
        /// </value>
        internal static string GoToSettings => ResourceManager.GetString("GoToSettings", resourceCulture);

        /// <summary>
        /// Localies "GoToWiFiSettings" String.
        /// </summary>
        /// <value>
        /// GoToWiFiSettings locale value
        /// </value>
        internal static string GoToWiFiSettings => ResourceManager.GetString("GoToWiFiSettings", resourceCulture);

        /// <summary>
        /// Localies "HDR" String.
        /// </summary>
        /// <value>
        /// HDR locale value
        /// </value>
        internal static string HDR => ResourceManager.GetString("HDR", resourceCulture);

        /// <summary>
        /// Localies "Help" String.
        /// </summary>
        /// <value>
        /// Help locale value
        /// </value>
        internal static string Help => ResourceManager.GetString("Help", resourceCulture);

        /// <summary>
        /// Localies "ImageCapture" String.
        /// </summary>
        /// <value>
        /// ImageCapture locale value
        /// </value>
        internal static string ImageCapture => ResourceManager.GetString("ImageCapture", resourceCulture);

        /// <summary>
        /// Localies "ImageSettingLoadDataError" String.
        /// </summary>
        /// <value>
        /// ImageSettingLoadDataError locale value
        /// </value>
        internal static string ImageSettingLoadDataError => ResourceManager.GetString("ImageSettingLoadDataError", resourceCulture);

        /// <summary>
        /// Localies "ImageSettingSaveDataError" String.
        /// </summary>
        /// <value>
        /// ImageSettingSaveDataError locale value
        /// </value>
        internal static string ImageSettingSaveDataError => ResourceManager.GetString("ImageSettingSaveDataError", resourceCulture);

        /// <summary>
        /// Localies "IncludeDFSChannels" String.
        /// </summary>
        /// <value>
        /// IncludeDFSChannels locale value
        /// </value>
        internal static string IncludeDFSChannels => ResourceManager.GetString("IncludeDFSChannels", resourceCulture);

        /// <summary>
        /// Localies "IncludeIndoorChannels" String.
        /// </summary>
        /// <value>
        /// IncludeIndoorChannels locale value
        /// </value>
        internal static string IncludeIndoorChannels => ResourceManager.GetString("IncludeIndoorChannels", resourceCulture);

        /// <summary>
        /// Localies "Information" String.
        /// </summary>
        /// <value>
        /// Information locale value
        /// </value>
        internal static string Information => ResourceManager.GetString("Information", resourceCulture);

        /// <summary>
        /// Localies "Initialising" String.
        /// </summary>
        /// <value>
        /// Initialising locale value
        /// </value>
        internal static string Initialising => ResourceManager.GetString("Initialising", resourceCulture);

        /// <summary>
        /// Localies "InitialPageSubTitle" String.
        /// </summary>
        /// <value>
        /// InitialPageSubTitle locale value
        /// </value>
        internal static string InitialPageSubTitle => ResourceManager.GetString("InitialPageSubTitle", resourceCulture);

        /// <summary>
        /// Localies "InitialPageTitle" String.
        /// </summary>
        /// <value>
        /// InitialPageTitle locale value
        /// </value>
        internal static string InitialPageTitle => ResourceManager.GetString("InitialPageTitle", resourceCulture);

        /// <summary>
        /// Localies "IP" String.
        /// </summary>
        /// <value>
        /// IP locale value
        /// </value>
        internal static string IP => ResourceManager.GetString("IP", resourceCulture);

        /// <summary>
        /// Localies "IsMobileConnectedToScannerWiFi" String.
        /// </summary>
        /// <value>
        /// IsMobileConnectedToScannerWiFi locale value
        /// </value>
        internal static string IsMobileConnectedToScannerWiFi => ResourceManager.GetString("IsMobileConnectedToScannerWiFi", resourceCulture);

        /// <summary>
        /// Localies "LabelText" String.
        /// </summary>
        /// <value>
        /// LabelText locale value
        /// </value>
        internal static string LabelText => ResourceManager.GetString("LabelText", resourceCulture);

        /// <summary>
        /// Localies "LearnMore" String.
        /// </summary>
        /// <value>
        /// LearnMore locale value
        /// </value>
        internal static string LearnMore => ResourceManager.GetString("LearnMore", resourceCulture);

        /// <summary>
        /// Localies "LEDColor" String.
        /// </summary>
        /// <value>
        /// LEDColor locale value
        /// </value>
        internal static string LEDColor => ResourceManager.GetString("LEDColor", resourceCulture);

        /// <summary>
        /// Localies "LEDLevellingGuide" String.
        /// </summary>
        /// <value>
        /// LEDLevellingGuide locale value
        /// </value>
        internal static string LEDLevellingGuide => ResourceManager.GetString("LEDLevellingGuide", resourceCulture);

        /// <summary>
        /// Localies "LEDTitle" String.
        /// </summary>
        /// <value>
        /// LEDTitle locale value
        /// </value>
        internal static string LEDTitle => ResourceManager.GetString("LEDTitle", resourceCulture);

        /// <summary>
        /// Localies "LetsGetStartedTitle" String.
        /// </summary>
        /// <value>
        /// LetsGetStartedTitle locale value
        /// </value>
        internal static string LetsGetStartedTitle => ResourceManager.GetString("LetsGetStartedTitle", resourceCulture);

        /// <summary>
        /// Localies "Leveled" String.
        /// </summary>
        /// <value>
        /// Leveled locale value
        /// </value>
        internal static string Leveled => ResourceManager.GetString("Leveled", resourceCulture);

        /// <summary>
        /// Localies "LevelStatus" String.
        /// </summary>
        /// <value>
        /// LevelStatus locale value
        /// </value>
        internal static string LevelStatus => ResourceManager.GetString("LevelStatus", resourceCulture);

        /// <summary>
        /// Localies "LicenseDownloadErrorDesc" String.
        /// </summary>
        /// <value>
        /// LicenseDownloadErrorDesc locale value
        /// </value>
        internal static string LicenseDownloadErrorDesc => ResourceManager.GetString("LicenseDownloadErrorDesc", resourceCulture);

        /// <summary>
        /// Localies "LicenseDownloadErrorTitle" String.
        /// </summary>
        /// <value>
        /// LicenseDownloadErrorTitle locale value
        /// </value>
        internal static string LicenseDownloadErrorTitle => ResourceManager.GetString("LicenseDownloadErrorTitle", resourceCulture);

        /// <summary>
        /// Localies "LicenseDownloadNoInternetErrorDesc" String.
        /// </summary>
        /// <value>
        /// LicenseDownloadNoInternetErrorDesc locale value
        /// </value>
        internal static string LicenseDownloadNoInternetErrorDesc => ResourceManager.GetString("LicenseDownloadNoInternetErrorDesc", resourceCulture);

        /// <summary>
        /// Localies "LicenseDownloadNoInternetErrorTitle" String.
        /// </summary>
        /// <value>
        /// LicenseDownloadNoInternetErrorTitle locale value
        /// </value>
        internal static string LicenseDownloadNoInternetErrorTitle => ResourceManager.GetString("LicenseDownloadNoInternetErrorTitle", resourceCulture);

        /// <summary>
        /// Localies "LittleLonger" String.
        /// </summary>
        /// <value>
        /// LittleLonger locale value
        /// </value>
        internal static string LittleLonger => ResourceManager.GetString("LittleLonger", resourceCulture);

        /// <summary>
        /// Localies "LoadingText" String.
        /// </summary>
        /// <value>
        /// LoadingText locale value
        /// </value>
        internal static string LoadingText => ResourceManager.GetString("LoadingText", resourceCulture);

        /// <summary>
        /// Localies "LocationServiceAlertMessage" String.
        /// </summary>
        /// <value>
        /// LocationServiceAlertMessage locale value
        /// </value>
        internal static string LocationServiceAlertMessage => ResourceManager.GetString("LocationServiceAlertMessage", resourceCulture);

        /// <summary>
        /// Localies "LocationServiceAlertTitle" String.
        /// </summary>
        /// <value>
        /// LocationServiceAlertTitle locale value
        /// </value>
        internal static string LocationServiceAlertTitle => ResourceManager.GetString("LocationServiceAlertTitle", resourceCulture);

        /// <summary>
        /// Localies "LoginFailedMessage" String.
        /// </summary>
        /// <value>
        /// LoginFailedMessage locale value
        /// </value>
        internal static string LoginFailedMessage => ResourceManager.GetString("LoginFailedMessage", resourceCulture);

        /// <summary>
        /// Localies "LowBatteryMessage" String.
        /// </summary>
        /// <value>
        /// LowBatteryMessage locale value
        /// </value>
        internal static string LowBatteryMessage => ResourceManager.GetString("LowBatteryMessage", resourceCulture);

        /// <summary>
        /// Localies "Manage" String.
        /// </summary>
        /// <value>
        /// Manage locale value
        /// </value>
        internal static string Manage => ResourceManager.GetString("Manage", resourceCulture);

        /// <summary>
        /// Localies "MinuteText" String.
        /// </summary>
        /// <value>
        /// MinuteText locale value
        /// </value>
        internal static string MinuteText => ResourceManager.GetString("MinuteText", resourceCulture);

        /// <summary>
        /// Localies "NewProject" String.
        /// </summary>
        /// <value>
        /// NewProject locale value
        /// </value>
        internal static string NewProject => ResourceManager.GetString("NewProject", resourceCulture);

        /// <summary>
        /// Localies "NewScanText" String.
        /// </summary>
        /// <value>
        /// New Scan locale value
        /// </value>
        internal static string NewScanText => ResourceManager.GetString("NewScanText", resourceCulture);

        /// <summary>
        /// Localies "NewText" String.
        /// </summary>
        /// <value>
        /// NewText locale value
        /// </value>
        internal static string NewText => ResourceManager.GetString("NewText", resourceCulture);

        /// <summary>
        /// Localies "Next" String.
        /// </summary>
        /// <value>
        /// Next locale value
        /// </value>
        internal static string Next => ResourceManager.GetString("Next", resourceCulture);

        /// <summary>
        /// Localies "NoConnection" String.
        /// </summary>
        /// <value>
        /// NoConnection locale value
        /// </value>
        internal static string NoConnection => ResourceManager.GetString("NoConnection", resourceCulture);

        /// <summary>
        /// Localies "NoProjectFilesAvailable" String.
        /// </summary>
        /// <value>
        /// NoProjectFilesAvailable locale value
        /// </value>
        internal static string NoProjectFilesAvailable => ResourceManager.GetString("NoProjectFilesAvailable", resourceCulture);

        /// <summary>
        /// Localies "NoProjectsMessage" String.
        /// </summary>
        /// <value>
        /// NoProjectsMessage locale value
        /// </value>
        internal static string NoProjectsMessage => ResourceManager.GetString("NoProjectsMessage", resourceCulture);

        /// <summary>
        /// Localies "NoProjectsSubTitle" String.
        /// </summary>
        /// <value>
        /// NoProjectsSubTitle locale value
        /// </value>
        internal static string NoProjectsSubTitle => ResourceManager.GetString("NoProjectsSubTitle", resourceCulture);

        /// <summary>
        /// Localies "NoProjectsTitle" String.
        /// </summary>
        /// <value>
        /// NoProjectsTitle locale value
        /// </value>
        internal static string NoProjectsTitle => ResourceManager.GetString("NoProjectsTitle", resourceCulture);

        /// <summary>
        /// Localies "NoScanFilesAvailable" String.
        /// </summary>
        /// <value>
        /// NoScanFilesAvailable locale value
        /// </value>
        internal static string NoScanFilesAvailable => ResourceManager.GetString("NoScanFilesAvailable", resourceCulture);

        /// <summary>
        /// Localies "NoScanFilesMessage" String.
        /// </summary>
        /// <value>
        /// NoScanFilesMessage locale value
        /// </value>
        internal static string NoScanFilesMessage => ResourceManager.GetString("NoScanFilesMessage", resourceCulture);

        /// <summary>
        /// Localies "NoScansMessage" String.
        /// </summary>
        /// <value>
        /// NoScansMessage locale value
        /// </value>
        internal static string NoScansMessage => ResourceManager.GetString("NoScansMessage", resourceCulture);

        /// <summary>
        /// Localies "NoScansSubTitle" String.
        /// </summary>
        /// <value>
        /// NoScansSubTitle locale value
        /// </value>
        internal static string NoScansSubTitle => ResourceManager.GetString("NoScansSubTitle", resourceCulture);

        /// <summary>
        /// Localies "NoScansTitle" String.
        /// </summary>
        /// <value>
        /// NoScansTitle locale value
        /// </value>
        internal static string NoScansTitle => ResourceManager.GetString("NoScansTitle", resourceCulture);

        /// <summary>
        /// Localies "NoSearchResults" String.
        /// </summary>
        /// <value>
        /// NoSearchResults locale value
        /// </value>
        internal static string NoSearchResults => ResourceManager.GetString("NoSearchResults", resourceCulture);

        /// <summary>
        /// Localies "NotificationBtnPause" String.
        /// </summary>
        /// <value>
        /// NotificationBtnPause locale value
        /// </value>
        internal static string NotificationBtnPause => ResourceManager.GetString("NotificationBtnPause", resourceCulture);

        /// <summary>
        /// Localies "NotificationBtnResume" String.
        /// </summary>
        /// <value>
        /// NotificationBtnResume locale value
        /// </value>
        internal static string NotificationBtnResume => ResourceManager.GetString("NotificationBtnResume", resourceCulture);

        /// <summary>
        /// Localies "NotificationBtnStop" String.
        /// </summary>
        /// <value>
        /// NotificationBtnStop locale value
        /// </value>
        internal static string NotificationBtnStop => ResourceManager.GetString("NotificationBtnStop", resourceCulture);

        /// <summary>
        /// Localies "NotificationMessage" String.
        /// </summary>
        /// <value>
        /// NotificationMessage locale value
        /// </value>
        internal static string NotificationMessage => ResourceManager.GetString("NotificationMessage", resourceCulture);

        /// <summary>
        /// Localies "Notifications" String.
        /// </summary>
        /// <value>
        /// Notifications locale value
        /// </value>
        internal static string Notifications => ResourceManager.GetString("Notifications", resourceCulture);

        /// <summary>
        /// Localies "NotLeveled" String.
        /// </summary>
        /// <value>
        /// NotLeveled locale value
        /// </value>
        internal static string NotLeveled => ResourceManager.GetString("NotLeveled", resourceCulture);

        /// <summary>
        /// Localies "NumberOfImages" String.
        /// </summary>
        /// <value>
        /// NumberOfImages locale value
        /// </value>
        internal static string NumberOfImages => ResourceManager.GetString("NumberOfImages", resourceCulture);

        /// <summary>
        /// Localies "NumberOfPoints" String.
        /// </summary>
        /// <value>
        /// NumberOfPoints locale value
        /// </value>
        internal static string NumberOfPoints => ResourceManager.GetString("NumberOfPoints", resourceCulture);

        /// <summary>
        /// Localies "ObtaineRegionErrorMessage" String.
        /// </summary>
        /// <value>
        /// Error message fetching regions.
        /// </value>
        internal static string ObtaineRegionErrorMessage => ResourceManager.GetString("ObtaineRegionErrorMessage", resourceCulture);

        /// <summary>
        /// Localies "Off" String.
        /// </summary>
        /// <value>
        /// Off locale value
        /// </value>
        internal static string Off => ResourceManager.GetString("Off", resourceCulture);

        /// <summary>
        /// Localies "On" String.
        /// </summary>
        /// <value>
        /// On locale value
        /// </value>
        internal static string On => ResourceManager.GetString("On", resourceCulture);

        /// <summary>
        /// Localies "PercentageRemaining" String.
        /// </summary>
        /// <value>
        /// PercentageRemaining locale value
        /// </value>
        internal static string PercentageRemaining => ResourceManager.GetString("PercentageRemaining", resourceCulture);

        /// <summary>
        /// Localies "PermissionDialogTitle" String.
        /// </summary>
        /// <value>
        /// Permission Dialog title
        /// </value>
        internal static string PermissionDialogTitle => ResourceManager.GetString("PermissionDialogTitle", resourceCulture);

        /// <summary>
        /// Localies "PermissionMessage" String.
        /// </summary>
        /// <value>
        /// PermissionMessage locale value
        /// </value>
        internal static string PermissionMessage => ResourceManager.GetString("PermissionMessage", resourceCulture);

        /// <summary>
        /// Localies "Port" String.
        /// </summary>
        /// <value>
        /// Port locale value
        /// </value>
        internal static string Port => ResourceManager.GetString("Port", resourceCulture);

        /// <summary>
        /// Localies "Previous" String.
        /// </summary>
        /// <value>
        /// Previous locale value
        /// </value>
        internal static string Previous => ResourceManager.GetString("Previous", resourceCulture);

        /// <summary>
        /// Localies "PrivacyPolicy" String.
        /// </summary>
        /// <value>
        /// PrivacyPolicy locale value
        /// </value>
        internal static string PrivacyPolicy => ResourceManager.GetString("PrivacyPolicy", resourceCulture);

        /// <summary>
        /// Localies "ProjectCreateError" String.
        /// </summary>
        /// <value>
        /// ProjectCreateError locale value
        /// </value>
        internal static string ProjectCreateError => ResourceManager.GetString("ProjectCreateError", resourceCulture);

        /// <summary>
        /// Localies "ProjectListFetchingMsg" String.
        /// </summary>
        /// <value>
        /// ProjectListFetchingMsg locale value
        /// </value>
        internal static string ProjectListFetchingMsg => ResourceManager.GetString("ProjectListFetchingMsg", resourceCulture);

        /// <summary>
        /// Localies "ProjectName" String.
        /// </summary>
        /// <value>
        /// Project Name locale value
        /// </value>
        internal static string ProjectName => ResourceManager.GetString("ProjectName", resourceCulture);

        /// <summary>
        /// Localies "ProjectSearchFieldPlaceholderText" String.
        /// </summary>
        /// <value>
        /// Search Projects hint
        /// </value>
        internal static string ProjectSearchFieldPlaceholderText => ResourceManager.GetString("ProjectSearchFieldPlaceholderText", resourceCulture);

        /// <summary>
        /// Localies "PushNotifications" String.
        /// </summary>
        /// <value>
        /// PushNotifications locale value
        /// </value>
        internal static string PushNotifications => ResourceManager.GetString("PushNotifications", resourceCulture);

        /// <summary>
        /// Localies "ReconnectingMsg" String.
        /// </summary>
        /// <value>
        /// ReconnectingMsg locale value
        /// </value>
        internal static string ReconnectingMsg => ResourceManager.GetString("ReconnectingMsg", resourceCulture);

        /// <summary>
        /// Localies "Refresh" String.
        /// </summary>
        /// <value>
        /// Refresh locale value
        /// </value>
        internal static string Refresh => ResourceManager.GetString("Refresh", resourceCulture);

        /// <summary>
        /// Localies "RefreshingWiFi" String.
        /// </summary>
        /// <value>
        /// RefreshingWiFi locale value
        /// </value>
        internal static string RefreshingWiFi => ResourceManager.GetString("RefreshingWiFi", resourceCulture);

        /// <summary>
        /// Localies "Region" String.
        /// </summary>
        /// <value>
        /// Region locale value
        /// </value>
        internal static string Region => ResourceManager.GetString("Region", resourceCulture);

        /// <summary>
        /// Localies "RetryNowMsg" String.
        /// </summary>
        /// <value>
        /// RetryNowMsg locale value
        /// </value>
        internal static string RetryNowMsg => ResourceManager.GetString("RetryNowMsg", resourceCulture);

        /// <summary>
        /// Localies "ReturnToAppMessage" String.
        /// </summary>
        /// <value>
        /// ReturnToAppMessage locale value
        /// </value>
        internal static string ReturnToAppMessage => ResourceManager.GetString("ReturnToAppMessage", resourceCulture);

        /// <summary>
        /// Localies "SampleLabel1" String.
        /// </summary>
        /// <value>
        /// SampleLabel1 locale value
        /// </value>
        internal static string SampleLabel1 => ResourceManager.GetString("SampleLabel1", resourceCulture);

        /// <summary>
        /// Localies "SampleLabel2" String.
        /// </summary>
        /// <value>
        /// SampleLabel2 locale value
        /// </value>
        internal static string SampleLabel2 => ResourceManager.GetString("SampleLabel2", resourceCulture);

        /// <summary>
        /// Localies "Save" String.
        /// </summary>
        /// <value>
        /// Save locale value
        /// </value>
        internal static string Save => ResourceManager.GetString("Save", resourceCulture);

        /// <summary>
        /// Localies "SavingText" String.
        /// </summary>
        /// <value>
        /// SavingText locale value
        /// </value>
        internal static string SavingText => ResourceManager.GetString("SavingText", resourceCulture);

        /// <summary>
        /// Localies "Scan" String.
        /// </summary>
        /// <value>
        /// Scan locale value
        /// </value>
        internal static string Scan => ResourceManager.GetString("Scan", resourceCulture);

        /// <summary>
        /// Localies "ScanControlPause" String.
        /// </summary>
        /// <value>
        /// ScanControlPause locale value
        /// </value>
        internal static string ScanControlPause => ResourceManager.GetString("ScanControlPause", resourceCulture);

        /// <summary>
        /// Localies "ScanControlResume" String.
        /// </summary>
        /// <value>
        /// ScanControlResume locale value
        /// </value>
        internal static string ScanControlResume => ResourceManager.GetString("ScanControlResume", resourceCulture);

        /// <summary>
        /// Localies "ScanControlStop" String.
        /// </summary>
        /// <value>
        /// ScanControlStop locale value
        /// </value>
        internal static string ScanControlStop => ResourceManager.GetString("ScanControlStop", resourceCulture);

        /// <summary>
        /// Localies "ScanData" String.
        /// </summary>
        /// <value>
        /// Scan data locale value
        /// </value>
        internal static string ScanData => ResourceManager.GetString("ScanData", resourceCulture);

        /// <summary>
        /// Localies "ScanFinishedStatus" String.
        /// </summary>
        /// <value>
        /// ScanFinishedStatus locale value
        /// </value>
        internal static string ScanFinishedStatus => ResourceManager.GetString("ScanFinishedStatus", resourceCulture);

        /// <summary>
        /// Localies "ScanImagesText" String.
        /// </summary>
        /// <value>
        /// ScanImagesText locale value
        /// </value>
        internal static string ScanImagesText => ResourceManager.GetString("ScanImagesText", resourceCulture);

        /// <summary>
        /// Localies "ScanListFetchingMsg" String.
        /// </summary>
        /// <value>
        /// ScanListFetchingMsg locale value
        /// </value>
        internal static string ScanListFetchingMsg => ResourceManager.GetString("ScanListFetchingMsg", resourceCulture);

        /// <summary>
        /// Localies "ScanMinutesText" String.
        /// </summary>
        /// <value>
        /// ScanMinutesText locale value
        /// </value>
        internal static string ScanMinutesText => ResourceManager.GetString("ScanMinutesText", resourceCulture);

        /// <summary>
        /// Localies "ScanMode" String.
        /// </summary>
        /// <value>
        /// ScanMode locale value
        /// </value>
        internal static string ScanMode => ResourceManager.GetString("ScanMode", resourceCulture);

        /// <summary>
        /// Localies "ScanModeHighSensitivity" String.
        /// </summary>
        /// <value>
        /// ScanModeHighSensitivity locale value
        /// </value>
        internal static string ScanModeHighSensitivity => ResourceManager.GetString("ScanModeHighSensitivity", resourceCulture);

        /// <summary>
        /// Localies "ScanModeHighSensitivityDesc" String.
        /// </summary>
        /// <value>
        /// ScanModeHighSensitivityDesc locale value
        /// </value>
        internal static string ScanModeHighSensitivityDesc => ResourceManager.GetString("ScanModeHighSensitivityDesc", resourceCulture);

        /// <summary>
        /// Localies "ScanModeHighSensitivityText" String.
        /// </summary>
        /// <value>
        /// ScanModeHighSensitivityText locale value
        /// </value>
        internal static string ScanModeHighSensitivityText => ResourceManager.GetString("ScanModeHighSensitivityText", resourceCulture);

        /// <summary>
        /// Localies "ScanModePrecision" String.
        /// </summary>
        /// <value>
        /// ScanModePrecision locale value
        /// </value>
        internal static string ScanModePrecision => ResourceManager.GetString("ScanModePrecision", resourceCulture);

        /// <summary>
        /// Localies "ScanModePrecisionDesc" String.
        /// </summary>
        /// <value>
        /// ScanModePrecisionDesc locale value
        /// </value>
        internal static string ScanModePrecisionDesc => ResourceManager.GetString("ScanModePrecisionDesc", resourceCulture);

        /// <summary>
        /// Localies "ScanModePrecisionText" String.
        /// </summary>
        /// <value>
        /// ScanModePrecisionText locale value
        /// </value>
        internal static string ScanModePrecisionText => ResourceManager.GetString("ScanModePrecisionText", resourceCulture);

        /// <summary>
        /// Localies "ScanModeStandard" String.
        /// </summary>
        /// <value>
        /// ScanModeStandard locale value
        /// </value>
        internal static string ScanModeStandard => ResourceManager.GetString("ScanModeStandard", resourceCulture);

        /// <summary>
        /// Localies "ScanModeStandardDesc" String.
        /// </summary>
        /// <value>
        /// ScanModeStandardDesc locale value
        /// </value>
        internal static string ScanModeStandardDesc => ResourceManager.GetString("ScanModeStandardDesc", resourceCulture);

        /// <summary>
        /// Localies "ScanModeStandardText" String.
        /// </summary>
        /// <value>
        /// ScanModeStandardText locale value
        /// </value>
        internal static string ScanModeStandardText => ResourceManager.GetString("ScanModeStandardText", resourceCulture);

        /// <summary>
        /// Localies "Scanner" String.
        /// </summary>
        /// <value>
        /// Scanner locale value
        /// </value>
        internal static string Scanner => ResourceManager.GetString("Scanner", resourceCulture);

        /// <summary>
        /// Localies "ScannerBatteryWarning" String.
        /// </summary>
        /// <value>
        /// ScannerBatteryWarning locale value
        /// </value>
        internal static string ScannerBatteryWarning => ResourceManager.GetString("ScannerBatteryWarning", resourceCulture);

        /// <summary>
        /// Localies "ScannerConnect" String.
        /// </summary>
        /// <value>
        /// ScannerConnect locale value
        /// </value>
        internal static string ScannerConnect => ResourceManager.GetString("ScannerConnect", resourceCulture);

        /// <summary>
        /// Localies "ScannerConnectedMsg" String.
        /// </summary>
        /// <value>
        /// ScannerConnectedMsg locale value
        /// </value>
        internal static string ScannerConnectedMsg => ResourceManager.GetString("ScannerConnectedMsg", resourceCulture);

        /// <summary>
        /// Localies "ScannerConnectFailedMsg" String.
        /// </summary>
        /// <value>
        /// ScannerConnectFailedMsg locale value
        /// </value>
        internal static string ScannerConnectFailedMsg => ResourceManager.GetString("ScannerConnectFailedMsg", resourceCulture);

        /// <summary>
        /// Localies "ScannerConnectingMessage" String.
        /// </summary>
        /// <value>
        /// Attempting to connect to scanner.
        /// </value>
        internal static string ScannerConnectingMessage => ResourceManager.GetString("ScannerConnectingMessage", resourceCulture);

        /// <summary>
        /// Localies "ScannerConnectionFailedMessage" String.
        /// </summary>
        /// <value>
        /// Navigate to the Wi-Fi settings on your device and connect manually to your scanner.
        /// </value>
        internal static string ScannerConnectionFailedMessage => ResourceManager.GetString("ScannerConnectionFailedMessage", resourceCulture);

        /// <summary>
        /// Localies "ScannerConnectionFailedTitle" String.
        /// </summary>
        /// <value>
        /// Connection to your scanner failed.
        /// </value>
        internal static string ScannerConnectionFailedTitle => ResourceManager.GetString("ScannerConnectionFailedTitle", resourceCulture);

        /// <summary>
        /// Localies "ScannerConnectRetry" String.
        /// </summary>
        /// <value>
        /// The scanner resides in task zone or in critical condition. If connected to power
        /// please disconnect power and try connecting to the scanner.
        /// </value>
        internal static string ScannerConnectRetry => ResourceManager.GetString("ScannerConnectRetry", resourceCulture);

        /// <summary>
        /// Localies "ScannerFirmware" String.
        /// </summary>
        /// <value>
        /// ScannerFirmware locale value
        /// </value>
        internal static string ScannerFirmware => ResourceManager.GetString("ScannerFirmware", resourceCulture);

        /// <summary>
        /// Localies "ScannerListPageMessage" String.
        /// </summary>
        /// <value>
        /// Fetching available scanners..
        /// </value>
        internal static string ScannerListPageMessage => ResourceManager.GetString("ScannerListPageMessage", resourceCulture);

        /// <summary>
        /// Localies "ScannerListPageTitle" String.
        /// </summary>
        /// <value>
        /// Select a scanner that you want to connect
        /// </value>
        internal static string ScannerListPageTitle => ResourceManager.GetString("ScannerListPageTitle", resourceCulture);

        /// <summary>
        /// Localies "ScannerSearchTitle" String.
        /// </summary>
        /// <value>
        /// ScannerSearchTitle locale value
        /// </value>
        internal static string ScannerSearchTitle => ResourceManager.GetString("ScannerSearchTitle", resourceCulture);

        /// <summary>
        /// Localies "ScannerSearchUserMessageSubTitle" String.
        /// </summary>
        /// <value>
        /// ScannerSearchUserMessageSubTitle locale value
        /// </value>
        internal static string ScannerSearchUserMessageSubTitle => ResourceManager.GetString("ScannerSearchUserMessageSubTitle", resourceCulture);

        /// <summary>
        /// Localies "ScannerSearchUserMessageTitle" String.
        /// </summary>
        /// <value>
        /// ScannerSearchUserMessageTitle locale value
        /// </value>
        internal static string ScannerSearchUserMessageTitle => ResourceManager.GetString("ScannerSearchUserMessageTitle", resourceCulture);

        /// <summary>
        /// Localies "ScannerStatusScanning" String.
        /// </summary>
        /// <value>
        /// ScannerStatusScanning locale value
        /// </value>
        internal static string ScannerStatusScanning => ResourceManager.GetString("ScannerStatusScanning", resourceCulture);

        /// <summary>
        /// Localies "ScannerWiFiConnected" String.
        /// </summary>
        /// <value>
        /// ScannerWiFiConnected locale value
        /// </value>
        internal static string ScannerWiFiConnected => ResourceManager.GetString("ScannerWiFiConnected", resourceCulture);

        /// <summary>
        /// Localies "ScannerWiFiPassword" String.
        /// </summary>
        /// <value>
        /// ScannerWiFiPassword locale value
        /// </value>
        internal static string ScannerWiFiPassword => ResourceManager.GetString("ScannerWiFiPassword", resourceCulture);

        /// <summary>
        /// Localies "Scanning" String.
        /// </summary>
        /// <value>
        /// Scanning locale value
        /// </value>
        internal static string Scanning => ResourceManager.GetString("Scanning", resourceCulture);

        /// <summary>
        /// Localies "ScanPausedStatus" String.
        /// </summary>
        /// <value>
        /// ScanPausedStatus locale value
        /// </value>
        internal static string ScanPausedStatus => ResourceManager.GetString("ScanPausedStatus", resourceCulture);

        /// <summary>
        /// Localies "ScanPausing" String.
        /// </summary>
        /// <value>
        /// ScanPausing locale value
        /// </value>
        internal static string ScanPausing => ResourceManager.GetString("ScanPausing", resourceCulture);

        /// <summary>
        /// Localies "ScanResumedStatus" String.
        /// </summary>
        /// <value>
        /// ScanResumedStatus locale value
        /// </value>
        internal static string ScanResumedStatus => ResourceManager.GetString("ScanResumedStatus", resourceCulture);

        /// <summary>
        /// Localies "ScanSecondsText" String.
        /// </summary>
        /// <value>
        /// ScanSecondsText locale value
        /// </value>
        internal static string ScanSecondsText => ResourceManager.GetString("ScanSecondsText", resourceCulture);

        /// <summary>
        /// Localies "ScanStarting" String.
        /// </summary>
        /// <value>
        /// ScanStarting locale value
        /// </value>
        internal static string ScanStarting => ResourceManager.GetString("ScanStarting", resourceCulture);

        /// <summary>
        /// Localies "ScanStatus" String.
        /// </summary>
        /// <value>
        /// ScanStatus locale value
        /// </value>
        internal static string ScanStatus => ResourceManager.GetString("ScanStatus", resourceCulture);

        /// <summary>
        /// Localies "ScanStoppedStatus" String.
        /// </summary>
        /// <value>
        /// ScanStoppedStatus locale value
        /// </value>
        internal static string ScanStoppedStatus => ResourceManager.GetString("ScanStoppedStatus", resourceCulture);

        /// <summary>
        /// Localies "ScanStopping" String.
        /// </summary>
        /// <value>
        /// ScanStopping locale value
        /// </value>
        internal static string ScanStopping => ResourceManager.GetString("ScanStopping", resourceCulture);

        /// <summary>
        /// Localies "ScanTime" String.
        /// </summary>
        /// <value>
        /// ScanTime locale value
        /// </value>
        internal static string ScanTime => ResourceManager.GetString("ScanTime", resourceCulture);

        /// <summary>
        /// Localies "SDCardErrorTitle" String.
        /// </summary>
        /// <value>
        /// SDCardErrorTitle locale value
        /// </value>
        internal static string SDCardErrorTitle => ResourceManager.GetString("SDCardErrorTitle", resourceCulture);

        /// <summary>
        /// Localies "SDCardFileSystemErrorMsg" String.
        /// </summary>
        /// <value>
        /// SDCardFileSystemErrorMsg locale value
        /// </value>
        internal static string SDCardFileSystemErrorMsg => ResourceManager.GetString("SDCardFileSystemErrorMsg", resourceCulture);

        /// <summary>
        /// Localies "SDCardFullErrorMsg" String.
        /// </summary>
        /// <value>
        /// SDCardFullErrorMsg locale value
        /// </value>
        internal static string SDCardFullErrorMsg => ResourceManager.GetString("SDCardFullErrorMsg", resourceCulture);

        /// <summary>
        /// Localies "SDCardMissingErrorMsg" String.
        /// </summary>
        /// <value>
        /// SDCardMissingErrorMsg locale value
        /// </value>
        internal static string SDCardMissingErrorMsg => ResourceManager.GetString("SDCardMissingErrorMsg", resourceCulture);

        /// <summary>
        /// Localies "SDCardReadOnlyErrorMsg" String.
        /// </summary>
        /// <value>
        /// SDCardReadOnlyErrorMsg locale value
        /// </value>
        internal static string SDCardReadOnlyErrorMsg => ResourceManager.GetString("SDCardReadOnlyErrorMsg", resourceCulture);

        /// <summary>
        /// Localies "SDCardUnknownErrorMsg" String.
        /// </summary>
        /// <value>
        /// SDCardUnknownErrorMsg locale value
        /// </value>
        internal static string SDCardUnknownErrorMsg => ResourceManager.GetString("SDCardUnknownErrorMsg", resourceCulture);

        /// <summary>
        /// Localies "SelfLevelingLabel" String.
        /// </summary>
        /// <value>
        /// SelfLevelingLabel locale value
        /// </value>
        internal static string SelfLevelingLabel => ResourceManager.GetString("SelfLevelingLabel", resourceCulture);

        /// <summary>
        /// Localies "SelfLevelingTitle" String.
        /// </summary>
        /// <value>
        /// SelfLevelingTitle locale value
        /// </value>
        internal static string SelfLevelingTitle => ResourceManager.GetString("SelfLevelingTitle", resourceCulture);

        /// <summary>
        /// Localies "Send" String.
        /// </summary>
        /// <value>
        /// Send locale value
        /// </value>
        internal static string Send => ResourceManager.GetString("Send", resourceCulture);

        /// <summary>
        /// Localies "SendFeedback" String.
        /// </summary>
        /// <value>
        /// SendFeedback locale value
        /// </value>
        internal static string SendFeedback => ResourceManager.GetString("SendFeedback", resourceCulture);

        /// <summary>
        /// Localies "SendingEmail" String.
        /// </summary>
        /// <value>
        /// SendingEmail locale value
        /// </value>
        internal static string SendingEmail => ResourceManager.GetString("SendingEmail", resourceCulture);

        /// <summary>
        /// Localies "SendLogs" String.
        /// </summary>
        /// <value>
        /// SendLogs locale value
        /// </value>
        internal static string SendLogs => ResourceManager.GetString("SendLogs", resourceCulture);

        /// <summary>
        /// Localies "SerialNumber" String.
        /// </summary>
        /// <value>
        /// SerialNumber locale value
        /// </value>
        internal static string SerialNumber => ResourceManager.GetString("SerialNumber", resourceCulture);

        /// <summary>
        /// Localies "SettingLoadDataError" String.
        /// </summary>
        /// <value>
        /// SettingLoadDataError locale value
        /// </value>
        internal static string SettingLoadDataError => ResourceManager.GetString("SettingLoadDataError", resourceCulture);

        /// <summary>
        /// Localies "Settings" String.
        /// </summary>
        /// <value>
        /// Settings locale value
        /// </value>
        internal static string Settings => ResourceManager.GetString("Settings", resourceCulture);

        /// <summary>
        /// Localies "SettingSaveDataError" String.
        /// </summary>
        /// <value>
        /// SettingSaveDataError locale value
        /// </value>
        internal static string SettingSaveDataError => ResourceManager.GetString("SettingSaveDataError", resourceCulture);

        /// <summary>
        /// Localies "SettingsTitle" String.
        /// </summary>
        /// <value>
        /// SettingsTitle locale value
        /// </value>
        internal static string SettingsTitle => ResourceManager.GetString("SettingsTitle", resourceCulture);

        /// <summary>
        /// Localies "SettingsUnits" String.
        /// </summary>
        /// <value>
        /// SettingsUnits locale value
        /// </value>
        internal static string SettingsUnits => ResourceManager.GetString("SettingsUnits", resourceCulture);

        /// <summary>
        /// Localies "ShowlessText" String.
        /// </summary>
        /// <value>
        /// ShowlessText locale value
        /// </value>
        internal static string ShowlessText => ResourceManager.GetString("ShowlessText", resourceCulture);

        /// <summary>
        /// Localies "ShowMoreText" String.
        /// </summary>
        /// <value>
        /// ShowMoreText locale value
        /// </value>
        internal static string ShowMoreText => ResourceManager.GetString("ShowMoreText", resourceCulture);

        /// <summary>
        /// Localies "SignIn" String.
        /// </summary>
        /// <value>
        /// Sign In locale value
        /// </value>
        internal static string SignIn => ResourceManager.GetString("SignIn", resourceCulture);

        /// <summary>
        /// Localies "SigninMessage" String.
        /// </summary>
        /// <value>
        /// SigninMessage locale value
        /// </value>
        internal static string SigninMessage => ResourceManager.GetString("SigninMessage", resourceCulture);

        /// <summary>
        /// Localies "Size" String.
        /// </summary>
        /// <value>
        /// Size locale value
        /// </value>
        internal static string Size => ResourceManager.GetString("Size", resourceCulture);

        /// <summary>
        /// Localies "Skip" String.
        /// </summary>
        /// <value>
        /// Skip locale value
        /// </value>
        internal static string Skip => ResourceManager.GetString("Skip", resourceCulture);

        /// <summary>
        /// Localies "Sounds" String.
        /// </summary>
        /// <value>
        /// Sounds locale value
        /// </value>
        internal static string Sounds => ResourceManager.GetString("Sounds", resourceCulture);

        /// <summary>
        /// Localies "Spacing" String.
        /// </summary>
        /// <value>
        /// Spacing locale value
        /// </value>
        internal static string Spacing => ResourceManager.GetString("Spacing", resourceCulture);

        /// <summary>
        /// Localies "StartScanBtnText" String.
        /// </summary>
        /// <value>
        /// StartScanBtnText locale value
        /// </value>
        internal static string StartScanBtnText => ResourceManager.GetString("StartScanBtnText", resourceCulture);

        /// <summary>
        /// Localies "StartTutorialSubTitle1" String.
        /// </summary>
        /// <value>
        /// StartTutorialSubTitle1 locale value
        /// </value>
        internal static string StartTutorialSubTitle1 => ResourceManager.GetString("StartTutorialSubTitle1", resourceCulture);

        /// <summary>
        /// Localies "StartTutorialSubTitle2" String.
        /// </summary>
        /// <value>
        /// StartTutorialSubTitle2 locale value
        /// </value>
        internal static string StartTutorialSubTitle2 => ResourceManager.GetString("StartTutorialSubTitle2", resourceCulture);

        /// <summary>
        /// Localies "StartTutorialSubTitle3" String.
        /// </summary>
        /// <value>
        /// StartTutorialSubTitle3 locale value
        /// </value>
        internal static string StartTutorialSubTitle3 => ResourceManager.GetString("StartTutorialSubTitle3", resourceCulture);

        /// <summary>
        /// Localies "StartTutorialSubTitle4" String.
        /// </summary>
        /// <value>
        /// StartTutorialSubTitle4 locale value
        /// </value>
        internal static string StartTutorialSubTitle4 => ResourceManager.GetString("StartTutorialSubTitle4", resourceCulture);

        /// <summary>
        /// Localies "StartTutorialTitle1" String.
        /// </summary>
        /// <value>
        /// StartTutorialTitle1 locale value
        /// </value>
        internal static string StartTutorialTitle1 => ResourceManager.GetString("StartTutorialTitle1", resourceCulture);

        /// <summary>
        /// Localies "StartTutorialTitle2" String.
        /// </summary>
        /// <value>
        /// StartTutorialTitle2 locale value
        /// </value>
        internal static string StartTutorialTitle2 => ResourceManager.GetString("StartTutorialTitle2", resourceCulture);

        /// <summary>
        /// Localies "StartTutorialTitle3" String.
        /// </summary>
        /// <value>
        /// StartTutorialTitle3 locale value
        /// </value>
        internal static string StartTutorialTitle3 => ResourceManager.GetString("StartTutorialTitle3", resourceCulture);

        /// <summary>
        /// Localies "StartTutorialTitle4" String.
        /// </summary>
        /// <value>
        /// StartTutorialTitle4 locale value
        /// </value>
        internal static string StartTutorialTitle4 => ResourceManager.GetString("StartTutorialTitle4", resourceCulture);

        /// <summary>
        /// Localies "StartTutorialTitleSubject1" String.
        /// </summary>
        /// <value>
        /// StartTutorialTitleSubject1 locale value
        /// </value>
        internal static string StartTutorialTitleSubject1 => ResourceManager.GetString("StartTutorialTitleSubject1", resourceCulture);

        /// <summary>
        /// Localies "StartTutorialTitleSubject2" String.
        /// </summary>
        /// <value>
        /// StartTutorialTitleSubject2 locale value
        /// </value>
        internal static string StartTutorialTitleSubject2 => ResourceManager.GetString("StartTutorialTitleSubject2", resourceCulture);

        /// <summary>
        /// Localies "StartTutorialTitleSubject3" String.
        /// </summary>
        /// <value>
        /// StartTutorialTitleSubject3 locale value
        /// </value>
        internal static string StartTutorialTitleSubject3 => ResourceManager.GetString("StartTutorialTitleSubject3", resourceCulture);

        /// <summary>
        /// Localies "StartTutorialTitleSubject4" String.
        /// </summary>
        /// <value>
        /// StartTutorialTitleSubject4 locale value
        /// </value>
        internal static string StartTutorialTitleSubject4 => ResourceManager.GetString("StartTutorialTitleSubject4", resourceCulture);

        /// <summary>
        /// Localies "StationSearchFieldPlaceholderText" String.
        /// </summary>
        /// <value>
        /// Search Stations hint
        /// </value>
        internal static string StationSearchFieldPlaceholderText => ResourceManager.GetString("StationSearchFieldPlaceholderText", resourceCulture);

        /// <summary>
        /// Localies "StationText" String.
        /// </summary>
        /// <value>
        /// StationText locale value
        /// </value>
        internal static string StationText => ResourceManager.GetString("StationText", resourceCulture);

        /// <summary>
        /// Localies "StationViewImageLoadError" String.
        /// </summary>
        /// <value>
        /// StationViewImageLoadError locale value
        /// </value>
        internal static string StationViewImageLoadError => ResourceManager.GetString("StationViewImageLoadError", resourceCulture);

        /// <summary>
        /// Localies "Storage" String.
        /// </summary>
        /// <value>
        /// Storage locale value
        /// </value>
        internal static string Storage => ResourceManager.GetString("Storage", resourceCulture);

        /// <summary>
        /// Localies "Strength" String.
        /// </summary>
        /// <value>
        /// Strength locale value
        /// </value>
        internal static string Strength => ResourceManager.GetString("Strength", resourceCulture);

        /// <summary>
        /// Localies "TagFirstFloor" String.
        /// </summary>
        /// <value>
        /// TagFirstFloor locale value
        /// </value>
        internal static string TagFirstFloor => ResourceManager.GetString("TagFirstFloor", resourceCulture);

        /// <summary>
        /// Localies "TagLabel3" String.
        /// </summary>
        /// <value>
        /// TagLabel3 locale value
        /// </value>
        internal static string TagLabel3 => ResourceManager.GetString("TagLabel3", resourceCulture);

        /// <summary>
        /// Localies "TagOtheLabel" String.
        /// </summary>
        /// <value>
        /// TagOtheLabel locale value
        /// </value>
        internal static string TagOtheLabel => ResourceManager.GetString("TagOtheLabel", resourceCulture);

        /// <summary>
        /// Localies "TagWestWing" String.
        /// </summary>
        /// <value>
        /// TagWestWing locale value
        /// </value>
        internal static string TagWestWing => ResourceManager.GetString("TagWestWing", resourceCulture);

        /// <summary>
        /// Localies "TermsAndConditions" String.
        /// </summary>
        /// <value>
        /// TermsAndConditions locale value
        /// </value>
        internal static string TermsAndConditions => ResourceManager.GetString("TermsAndConditions", resourceCulture);

        /// <summary>
        /// Localies "Time" String.
        /// </summary>
        /// <value>
        /// Time locale value
        /// </value>
        internal static string Time => ResourceManager.GetString("Time", resourceCulture);

        /// <summary>
        /// Localies "TornadoSensorError" String.
        /// </summary>
        /// <value>
        /// TornadoSensorError locale value
        /// </value>
        internal static string TornadoSensorError => ResourceManager.GetString("TornadoSensorError", resourceCulture);

        /// <summary>
        /// Localies "TPSDKVersion" String.
        /// </summary>
        /// <value>
        /// TPSDKVersion locale value
        /// </value>
        internal static string TPSDKVersion => ResourceManager.GetString("TPSDKVersion", resourceCulture);

        /// <summary>
        /// Localies "BrimetoScan" String.
        /// </summary>
        /// <value>
        /// BrimetoScan locale value
        /// </value>
        internal static string BrimetoScan => ResourceManager.GetString("BrimetoScan", resourceCulture);

        /// <summary>
        /// Localies "TypeOfFeedback" String.
        /// </summary>
        /// <value>
        /// TypeOfFeedback locale value
        /// </value>
        internal static string TypeOfFeedback => ResourceManager.GetString("TypeOfFeedback", resourceCulture);

        /// <summary>
        /// Localies "UnitImperial" String.
        /// </summary>
        /// <value>
        /// UnitImperial locale value
        /// </value>
        internal static string UnitImperial => ResourceManager.GetString("UnitImperial", resourceCulture);

        /// <summary>
        /// Localies "UnitInternational" String.
        /// </summary>
        /// <value>
        /// UnitInternational locale value
        /// </value>
        internal static string UnitInternational => ResourceManager.GetString("UnitInternational", resourceCulture);

        /// <summary>
        /// Localies "UnitMetric" String.
        /// </summary>
        /// <value>
        /// UnitMetric locale value
        /// </value>
        internal static string UnitMetric => ResourceManager.GetString("UnitMetric", resourceCulture);

        /// <summary>
        /// Localies "Update" String.
        /// </summary>
        /// <value>
        /// Update locale value
        /// </value>
        internal static string Update => ResourceManager.GetString("Update", resourceCulture);

        /// <summary>
        /// Localies "UpdateSettingsErrorText" String.
        /// </summary>
        /// <value>
        /// UpdateSettingsErrorText locale value
        /// </value>
        internal static string UpdateSettingsErrorText => ResourceManager.GetString("UpdateSettingsErrorText", resourceCulture);

        /// <summary>
        /// Localies "UpdateSuccessfulTitle" String.
        /// </summary>
        /// <value>
        /// UpdateSuccessfulTitle locale value
        /// </value>
        internal static string UpdateSuccessfulTitle => ResourceManager.GetString("UpdateSuccessfulTitle", resourceCulture);

        /// <summary>
        /// Localies "UpdatingWiFiDescription" String.
        /// </summary>
        /// <value>
        /// UpdatingWiFiDescription locale value
        /// </value>
        internal static string UpdatingWiFiDescription => ResourceManager.GetString("UpdatingWiFiDescription", resourceCulture);

        /// <summary>
        /// Localies "UpdatingWiFiSubTitle" String.
        /// </summary>
        /// <value>
        /// UpdatingWiFiSubTitle locale value
        /// </value>
        internal static string UpdatingWiFiSubTitle => ResourceManager.GetString("UpdatingWiFiSubTitle", resourceCulture);

        /// <summary>
        /// Localies "UpdatingWiFiTitle" String.
        /// </summary>
        /// <value>
        /// UpdatingWiFiTitle locale value
        /// </value>
        internal static string UpdatingWiFiTitle => ResourceManager.GetString("UpdatingWiFiTitle", resourceCulture);

        /// <summary>
        /// Localies "UserAgreementTitle" String.
        /// </summary>
        /// <value>
        /// UserAgreementTitle locale value
        /// </value>
        internal static string UserAgreementTitle => ResourceManager.GetString("UserAgreementTitle", resourceCulture);

        /// <summary>
        /// Localies "VerifyInternetConnection" String.
        /// </summary>
        /// <value>
        /// VerifyInternetConnection locale value
        /// </value>
        internal static string VerifyInternetConnection => ResourceManager.GetString("VerifyInternetConnection", resourceCulture);

        /// <summary>
        /// Localies "Version" String.
        /// </summary>
        /// <value>
        /// Version locale value
        /// </value>
        internal static string Version => ResourceManager.GetString("Version", resourceCulture);

        /// <summary>
        /// Localies "ViewText" String.
        /// </summary>
        /// <value>
        /// ViewText locale value
        /// </value>
        internal static string ViewText => ResourceManager.GetString("ViewText", resourceCulture);

        /// <summary>
        /// Localies "WhiteBalance" String.
        /// </summary>
        /// <value>
        /// WhiteBalance locale value
        /// </value>
        internal static string WhiteBalance => ResourceManager.GetString("WhiteBalance", resourceCulture);

        /// <summary>
        /// Localies "WhiteBalanceAuto" String.
        /// </summary>
        /// <value>
        /// WhiteBalanceAuto locale value
        /// </value>
        internal static string WhiteBalanceAuto => ResourceManager.GetString("WhiteBalanceAuto", resourceCulture);

        /// <summary>
        /// Localies "WhiteBalanceCloudy" String.
        /// </summary>
        /// <value>
        /// WhiteBalanceCloudy locale value
        /// </value>
        internal static string WhiteBalanceCloudy => ResourceManager.GetString("WhiteBalanceCloudy", resourceCulture);

        /// <summary>
        /// Localies "WhiteBalanceFluorescent" String.
        /// </summary>
        /// <value>
        /// WhiteBalanceFluorescent locale value
        /// </value>
        internal static string WhiteBalanceFluorescent => ResourceManager.GetString("WhiteBalanceFluorescent", resourceCulture);

        /// <summary>
        /// Localies "WhiteBalanceIncandescent" String.
        /// </summary>
        /// <value>
        /// WhiteBalanceIncandescent locale value
        /// </value>
        internal static string WhiteBalanceIncandescent => ResourceManager.GetString("WhiteBalanceIncandescent", resourceCulture);

        /// <summary>
        /// Localies "WhiteBalanceSunny" String.
        /// </summary>
        /// <value>
        /// WhiteBalanceSunny locale value
        /// </value>
        internal static string WhiteBalanceSunny => ResourceManager.GetString("WhiteBalanceSunny", resourceCulture);

        /// <summary>
        /// Localies "WiFi" String.
        /// </summary>
        /// <value>
        /// WiFi locale value
        /// </value>
        internal static string WiFi => ResourceManager.GetString("WiFi", resourceCulture);

        /// <summary>
        /// Localies "WifiNetwork" String.
        /// </summary>
        /// <value>
        /// WifiNetwork locale value
        /// </value>
        internal static string WifiNetwork => ResourceManager.GetString("WifiNetwork", resourceCulture);

        /// <summary>
        /// Localies "WiFiNotEnabledMessage" String.
        /// </summary>
        /// <value>
        /// WiFiNotEnabledMessage locale value
        /// </value>
        internal static string WiFiNotEnabledMessage => ResourceManager.GetString("WiFiNotEnabledMessage", resourceCulture);

        /// <summary>
        /// Localies "WiFiNotEnabledTitle" String.
        /// </summary>
        /// <value>
        /// WiFiNotEnabledTitle locale value
        /// </value>
        internal static string WiFiNotEnabledTitle => ResourceManager.GetString("WiFiNotEnabledTitle", resourceCulture);

        /// <summary>
        /// Localies "WiFiNotSupportedMessage" String.
        /// </summary>
        /// <value>
        /// WiFiNotSupportedMessage locale value
        /// </value>
        internal static string WiFiNotSupportedMessage => ResourceManager.GetString("WiFiNotSupportedMessage", resourceCulture);

        /// <summary>
        /// Localies "WiFiNotSupportedMessageForAndroid" String.
        /// </summary>
        /// <value>
        /// WiFiNotSupportedMessageForAndroid locale value
        /// </value>
        internal static string WiFiNotSupportedMessageForAndroid => ResourceManager.GetString("WiFiNotSupportedMessageForAndroid", resourceCulture);

        /// <summary>
        /// Localies "WiFiNotSupportedTitle" String.
        /// </summary>
        /// <value>
        /// WiFiNotSupportedTitle locale value
        /// </value>
        internal static string WiFiNotSupportedTitle => ResourceManager.GetString("WiFiNotSupportedTitle", resourceCulture);

        /// <summary>
        /// Localies "WiFiReconnectionFailedMsg" String.
        /// </summary>
        /// <value>
        /// WiFiReconnectionFailedMsg locale value
        /// </value>
        internal static string WiFiReconnectionFailedMsg => ResourceManager.GetString("WiFiReconnectionFailedMsg", resourceCulture);

        /// <summary>
        /// Localies "WiFiReconnectionFailedTitle" String.
        /// </summary>
        /// <value>
        /// WiFiReconnectionFailedTitle locale value
        /// </value>
        internal static string WiFiReconnectionFailedTitle => ResourceManager.GetString("WiFiReconnectionFailedTitle", resourceCulture);

        /// <summary>
        /// Localies "WiFiRefreshed" String.
        /// </summary>
        /// <value>
        /// WiFiRefreshed locale value
        /// </value>
        internal static string WiFiRefreshed => ResourceManager.GetString("WiFiRefreshed", resourceCulture);

        /// <summary>
        /// Localies "WiFiSettings" String.
        /// </summary>
        /// <value>
        /// WiFiSettings locale value
        /// </value>
        internal static string WiFiSettings => ResourceManager.GetString("WiFiSettings", resourceCulture);

        /// <summary>
        /// Localies "ErrorBatteryLowToStartScan" String.
        /// </summary>
        /// <value>
        /// ErrorBatteryLowToStartScan locale value
        /// </value>
        internal static string ErrorBatteryLowToStartScan => ResourceManager.GetString("ErrorBatteryLowToStartScan", resourceCulture);

        /// <summary>
        /// Localies "ErrorDarkEnvironment" String.
        /// </summary>
        /// <value>
        /// ErrorDarkEnvironment locale value
        /// </value>
        internal static string ErrorDarkEnvironment => ResourceManager.GetString("ErrorDarkEnvironment", resourceCulture);

        /// <summary>
        /// Localies "ErrorFieldCalibration" String.
        /// </summary>
        /// <value>
        /// ErrorFieldCalibration locale value
        /// </value>
        internal static string ErrorFieldCalibration => ResourceManager.GetString("ErrorFieldCalibration", resourceCulture);

        /// <summary>
        /// Localies "ErrorInstrumentInitialization" String.
        /// </summary>
        /// <value>
        /// ErrorInstrumentInitialization locale value
        /// </value>
        internal static string ErrorInstrumentInitialization => ResourceManager.GetString("ErrorInstrumentInitialization", resourceCulture);

        /// <summary>
        /// Localies "ErrorInstrumentMovedDuringImage" String.
        /// </summary>
        /// <value>
        /// ErrorInstrumentMovedDuringImage locale value
        /// </value>
        internal static string ErrorInstrumentMovedDuringImage => ResourceManager.GetString("ErrorInstrumentMovedDuringImage", resourceCulture);

        /// <summary>
        /// Localies "ErrorInstrumentMovedDuringScan" String.
        /// </summary>
        /// <value>
        /// ErrorInstrumentMovedDuringScan locale value
        /// </value>
        internal static string ErrorInstrumentMovedDuringScan => ResourceManager.GetString("ErrorInstrumentMovedDuringScan", resourceCulture);

        /// <summary>
        /// Localies "ErrorLeveling" String.
        /// </summary>
        /// <value>
        /// ErrorLeveling locale value
        /// </value>
        internal static string ErrorLeveling => ResourceManager.GetString("ErrorLeveling", resourceCulture);

        /// <summary>
        /// Localies "ErrorLevelingOutOfRange" String.
        /// </summary>
        /// <value>
        /// ErrorLevelingOutOfRange locale value
        /// </value>
        internal static string ErrorLevelingOutOfRange => ResourceManager.GetString("ErrorLevelingOutOfRange", resourceCulture);

        /// <summary>
        /// Localies "ErrorSDCardFile" String.
        /// </summary>
        /// <value>
        /// ErrorSDCardFile locale value
        /// </value>
        internal static string ErrorSDCardFile => ResourceManager.GetString("ErrorSDCardFile", resourceCulture);

        /// <summary>
        /// Localies "ErrorWhileImaging" String.
        /// </summary>
        /// <value>
        /// ErrorWhileImaging locale value
        /// </value>
        internal static string ErrorWhileImaging => ResourceManager.GetString("ErrorWhileImaging", resourceCulture);

        /// <summary>
        /// Localies "ErrorWhileScanning" String.
        /// </summary>
        /// <value>
        /// ErrorWhileScanning locale value
        /// </value>
        internal static string ErrorWhileScanning => ResourceManager.GetString("ErrorWhileScanning", resourceCulture);

        /// <summary>
        /// Localies "ScannerBattery" String.
        /// </summary>
        /// <value>
        /// ScannerBattery locale value
        /// </value>
        internal static string ScannerBattery => ResourceManager.GetString("ScannerBattery", resourceCulture);

        /// <summary>
        /// Localies "ScannerError" String.
        /// </summary>
        /// <value>
        /// ScannerError locale value
        /// </value>
        internal static string ScannerError => ResourceManager.GetString("ScannerError", resourceCulture);

        /// <summary>
        /// Localies "ScannerStorage" String.
        /// </summary>
        /// <value>
        /// ScannerStorage locale value
        /// </value>
        internal static string ScannerStorage => ResourceManager.GetString("ScannerStorage", resourceCulture);

        /// <summary>
        /// Localies "ScannerWarning" String.
        /// </summary>
        /// <value>
        /// ScannerWarning locale value
        /// </value>
        internal static string ScannerWarning => ResourceManager.GetString("ScannerWarning", resourceCulture);

        /// <summary>
        /// Localies "ThankYouText" String.
        /// </summary>
        /// <value>
        /// ThankYouText locale value
        /// </value>
        internal static string ThankYouText => ResourceManager.GetString("ThankYouText", resourceCulture);

        /// <summary>
        /// Localies "ReceivedFeedbackAckMessage" String.
        /// </summary>
        /// <value>
        /// Feedback has been sent successfully. We have received your feedback and will get back to you soon.
        /// </value>
        internal static string ReceivedFeedbackAckMessage => ResourceManager.GetString("ReceivedFeedbackAckMessage", resourceCulture);

        /// <summary>
        /// Localies "ErrorWhileDeletingProject" String.
        /// </summary>
        /// <value>
        /// Error while deleting project.
        /// </value>
        internal static string ErrorWhileDeletingProject => ResourceManager.GetString("ErrorWhileDeletingProject", resourceCulture);

        /// <summary>
        /// Localies "ErrorWhileDeletingStation" String.
        /// </summary>
        /// <value>
        /// Error while deleting scan.
        /// </value>
        internal static string ErrorWhileDeletingStation => ResourceManager.GetString("ErrorWhileDeletingStation", resourceCulture);

        /// <summary>
        /// Localies "ErrorWhileGettingProject" String.
        /// </summary>
        /// <value>
        /// Error while getting project.
        /// </value>
        internal static string ErrorWhileGettingProject => ResourceManager.GetString("ErrorWhileGettingProject", resourceCulture);

        /// <summary>
        /// Localies "ErrorWhileGettingStation" String.
        /// </summary>
        /// <value>
        /// Error while getting scan.
        /// </value>
        internal static string ErrorWhileGettingStation => ResourceManager.GetString("ErrorWhileGettingStation", resourceCulture);

        /// <summary>
        /// Localies "ErrorWhileGettingChannel" String.
        /// </summary>
        /// <value>
        /// Error while getting channel.
        /// </value>
        internal static string ErrorWhileGettingChannel => ResourceManager.GetString("ErrorWhileGettingChannel", resourceCulture);

        /// <summary>
        /// Localies "ErrorWhileWiFiRefresh" String.
        /// </summary>
        /// <value>
        /// Error while WiFi refresh.
        /// </value>
        internal static string ErrorWhileWiFiRefresh => ResourceManager.GetString("ErrorWhileWiFiRefresh", resourceCulture);

        /// <summary>
        /// Localies "ErrorWhileUpdatingChannel" String.
        /// </summary>
        /// <value>
        /// Error while updating channel.
        /// </value>
        internal static string ErrorWhileUpdatingChannel => ResourceManager.GetString("ErrorWhileUpdatingChannel", resourceCulture);

        /// <summary>
        /// Localies "ErrorWhileFormatingSDCard" String.
        /// </summary>
        /// <value>
        /// Error while Formating SD card.
        /// </value>
        internal static string ErrorWhileFormatingSDCard => ResourceManager.GetString("ErrorWhileFormatingSDCard", resourceCulture);

        /// <summary>
        /// Localies "ErrorWhileDisconnectingScanner" String.
        /// </summary>
        /// <value>
        /// Error while disconnecting scanner.
        /// </value>
        internal static string ErrorWhileDisconnectingScanner => ResourceManager.GetString("ErrorWhileDisconnectingScanner", resourceCulture);

        /// <summary>
        /// Localies "GenericOperationFailureError" String.
        /// </summary>
        /// <value>
        /// Operation failed with Scanner.
        /// </value>
        internal static string GenericOperationFailureError => ResourceManager.GetString("GenericOperationFailureError", resourceCulture);

        /// <summary>
        /// Localies "GenericError" String.
        /// </summary>
        /// <value>
        /// Internal error while connecting scanner.
        /// </value>
        internal static string GenericError => ResourceManager.GetString("GenericError", resourceCulture);

        /// <summary>
        /// Localies "ScanResuming" String.
        /// </summary>
        /// <value>
        /// Scan is resuming.
        /// </value>
        internal static string ScanResuming => ResourceManager.GetString("ScanResuming", resourceCulture);

        /// <summary>
        /// Localies "NoScannerFoundTitle" String.
        /// </summary>
        /// <value>
        /// No Scanner has been found in the region. Try modifying settings to use Indoor channels or move to new region.
        /// </value>
        internal static string NoScannerFoundTitle => ResourceManager.GetString("NoScannerFoundTitle", resourceCulture);

        /// <summary>
        /// Localies "DataLoseWarningMessage" String.
        /// </summary>
        /// <value>
        /// All unsaved scan images, settings or a current active progress may get lost when leaving this page. Please consider to close and leave the WiFi network via the WiFi system settings afterwards if needed. Do you want to leave this page now?
        /// </value>
        internal static string DataLoseWarningMessage => ResourceManager.GetString("DataLoseWarningMessage", resourceCulture);

        /// <summary>
        /// Localies "AdvancedWiFiSettingDFSNote" String.
        /// </summary>
        /// <value>
        /// Device, WiFi adapter, or country code do not support the selected channel. Resetting.
        /// </value>
        internal static string AdvancedWiFiSettingDFSNote => ResourceManager.GetString("AdvancedWiFiSettingDFSNote", resourceCulture);

        /// <summary>
        /// Localies "AdvancedWiFiSettingNote" String.
        /// </summary>
        /// <value>
        /// Changes to advanced WiFi settings will require a scanner restart.
        /// </value>
        internal static string AdvancedWiFiSettingNote => ResourceManager.GetString("AdvancedWiFiSettingNote", resourceCulture);

        /// <summary>
        /// Localies "ConnectToNewScannerMessage" String.
        /// </summary>
        /// <value>
        /// Would you like to connect to a new scanner?
        /// </value>
        internal static string ConnectToNewScannerMessage => ResourceManager.GetString("ConnectToNewScannerMessage", resourceCulture);

        /// <summary>
        /// Localies "EmailAccessAgreementMessage" String.
        /// </summary>
        /// <value>
        /// EmailAccessAgreementMessage locale value
        /// </value>
        internal static string EmailAccessAgreementMessage => ResourceManager.GetString("EmailAccessAgreementMessage", resourceCulture);
        /// <summary>
        /// Localies "AppRateMessage" String.
        /// </summary>
        /// <value>
        /// AppRateMessage locale value
        /// </value>
        internal static string AppRateMessage => ResourceManager.GetString("AppRateMessage", resourceCulture);
        /// <summary>
        /// Localies "TermsOfService" String.
        /// </summary>
        /// <value>
        /// TermsOfService locale value
        /// </value>
        internal static string TermsOfService => ResourceManager.GetString("TermsOfService", resourceCulture);

        /// <summary>
        /// Localies "FeedbackSuccessMessage" String.
        /// </summary>
        /// <value>
        /// FeedbackSuccessMessage locale value
        /// </value>
        internal static string FeedbackSuccessMessage => ResourceManager.GetString("FeedbackSuccessMessage", resourceCulture);
        /// <summary>
        /// Localies "ScanSettings" String.
        /// </summary>
        /// <value>
        /// To disable LED default, please go to settings.
        /// </value>
        internal static string ScanSettings => ResourceManager.GetString("ScanSettings", resourceCulture);
        /// <summary>
        /// Localies "UnitMPts" String.
        /// </summary>
        /// <value>
        /// UnitMPts locale value
        /// </value>
        internal static string UnitMPts => ResourceManager.GetString("UnitMPts", resourceCulture);

        /// <summary>
        /// Localies "UnitKPts" String.
        /// </summary>
        /// <value>
        /// UnitKPts locale value
        /// </value>
        internal static string UnitKPts => ResourceManager.GetString("UnitKPts", resourceCulture);

        /// <summary>
        /// Localies "ScannerPasswordMessage" String.
        /// </summary>
        /// <value>
        /// Password must be  a minimum of 8 characters.
        /// </value>
        internal static string ScannerPasswordMessage => ResourceManager.GetString("ScannerPasswordMessage", resourceCulture);

        /// <summary>
        /// Localies "FirmwareUpdateRequiredMessage" String.
        /// </summary>
        /// <value>
        /// Please open the updater app to install the latest version, before you can continue to use this app.
        /// </value>
        internal static string FirmwareUpdateRequiredMessage => ResourceManager.GetString("FirmwareUpdateRequiredMessage", resourceCulture);
        /// <summary>
        /// Localies "FirmwareUpdateRequiredTitle" String.
        /// </summary>
        /// <value>
        /// The scanner firmware needs to be updated.
        /// </value>
        internal static string FirmwareUpdateRequiredTitle => ResourceManager.GetString("FirmwareUpdateRequiredTitle", resourceCulture);
        /// <summary>
        /// Localies "AlertStopImagingMessage" String.
        /// </summary>
        /// <value>
        /// Some scans have successfully completed images.
        /// </value>
        internal static string AlertStopImagingMessage => ResourceManager.GetString("AlertStopImagingMessage", resourceCulture);
        /// <summary>
        /// Localies "AlertStopImagingNote" String.
        /// </summary>
        /// <value>
        /// To maintain the scan quality, pose registration will be limited. Capturing images again would require a restart of the scanner if required.
        /// </value>
        internal static string AlertStopImagingNote => ResourceManager.GetString("AlertStopImagingNote", resourceCulture);
        /// <summary>
        /// Localies "AlertStopImagingTitle" String.
        /// </summary>
        /// <value>
        /// Are you sure you want to stop capturing images now?
        /// </value>
        internal static string AlertStopImagingTitle => ResourceManager.GetString("AlertStopImagingTitle", resourceCulture);
        /// <summary>
        /// Localies "StartScan" String.
        /// </summary>
        /// <value>
        /// StartScan locale value
        /// </value>
        internal static string StartScan => ResourceManager.GetString("StartScan", resourceCulture);
        /// <summary>
        /// Localies "ScanDeleteNotAllowedMessage" String.
        /// </summary>
        /// <value>
        /// Scan cannot be deleted as it is not physically delivered by scanning device.
        /// </value>
        internal static string ScanDeleteNotAllowedMessage => ResourceManager.GetString("ScanDeleteNotAllowedMessage", resourceCulture);
        /// <summary>
        /// Localies "StartTutorialAdditionalMessage" String.
        /// </summary>
        /// <value>
        /// Feel free to check all the sections of this training. 
        /// </value>
        internal static string StartTutorialAdditionalMessage => ResourceManager.GetString("StartTutorialAdditionalMessage", resourceCulture);

        /// <summary>
        /// Localies "ErrorDeleteProject" String.
        /// </summary>
        /// <value>
        /// Project deletion failed because of password error.
        /// </value>
        internal static string ErrorDeleteProject => ResourceManager.GetString("ErrorDeleteProject", resourceCulture);

        /// <summary>
        /// Localies "ErrorDeleteScan" String.
        /// </summary>
        /// <value>
        /// Scan deletion failed because of password error.
        /// </value>
        internal static string ErrorDeleteScan => ResourceManager.GetString("ErrorDeleteScan", resourceCulture);
    }
}
