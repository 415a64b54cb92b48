/*
 * Defines the string identifiers used for analytics events. Each region pairs an upper snake case
 * event group with one or more event names and adds camelCase property keys for the values
 * attached to those events. Nothing here has behaviour; a caller combines a group, a name and
 * keys. Renaming a constant is local, but changing a value changes the identifier every caller
 * passes on.
 */
namespace privaro.Constants
{
    public static class AnalyticsConstants
    {
        #region Feedback Event       
        /// <summary>
        /// The feedback group has a single event, and the three keys below name the rating, text
        /// and email values that accompany it.
        /// </summary>
        public const string EventGroupCustomerFeedback = "CUSTOMER_FEEDBACK";
        public const string EventNameFeedbackInfoSend = "FEEDBACK_INFO_SEND";

        /// <summary>
        /// Property keys are camelCase, unlike the group and event names, so a key can't be
        /// confused with an event name of the same wording.
        /// </summary>
        public const string EventPropFeedbackRating = "feedbackRating";
        public const string EventPropFeedbackText = "feedbackText";
        public const string EventPropFeedbackEmailId = "feedbackEmailId";
        #endregion Feedback Event

        #region Error Event
        /// <summary>
        /// The error group has one event; category and message are its two keys.
        /// </summary>
        public const string EventGroupErrorHandle = "ERROR_HANDLING";
        public const string EventNameReportError = "REPORT_ERROR";

        public const string EventPropErrorCategory = "errorCategory";
        public const string EventPropErrorMessage = "errorMessage";
        #endregion Error Event

        #region ScannerSettings Event

        /// <summary>
        /// Most settings events pair one event name with one key that carries the new state; the SD
        /// card format event carries the scanner serial number instead.
        /// </summary>
        public const string EventGroupGeneralSetting = "GENERAL_SETTINGS";

        public const string EventNameNumberOfImages = "SETTINGS_NUMBER_OF_IMAGES";
        public const string EventPropNumberOfImages = "numberOfImages";

        public const string EventNameLEDStatus = "SETTINGS_LED_STATUS";
        public const string EventPropLEDStatus = "ledStatus";

        public const string EventNameSelfLeveling = "SETTINGS_SELF_LEVELING";
        public const string EventPropSelfLevelingStatus = "selfLevelingStatus";

        public const string EventNameFormatSDCard = "SETTINGS_FORMAT_SD_CARD";
        /// <summary>
        /// Holds the same text as EventPropSerialNumber in the scanner detail region, so both
        /// report the serial under one key; changing only one of them splits it into two keys.
        /// </summary>
        public const string EventPropScannerSerialNumber = "scannerSerialNumber";

        public const string EventNameNotificationOption = "SETTINGS_NOTIFICATION_CHANGED";
        public const string EventPropNotificationOptionStatus = "notificationOptionStatus";

        #endregion ScannerSettings Event

        #region File Event      
        public const string EventGroupFileManagement = "SCAN_FILE_MANAGEMENT";
        public const string EventNameScanFileDelete = "SCAN_FILE_DELETED";
        public const string EventPropScanFileName = "scanFileName";
        #endregion File Event

        #region Project Event
        public const string EventGroupProjectManagement = "SCAN_PROJECT_MANAGEMENT";
        public const string EventNameProjectCreate = "SCAN_PROJECT_CREATED";
        public const string EventNameProjectDelete = "SCAN_PROJECT_DELETED";

        public const string EventPropProjectName = "projectName";
        #endregion Project Event

        #region Review Scan Event
        public const string EventGroupReviewScan = "REVIEW_SCAN_FILE";
        public const string EventNameViewScanDetails = "VIEW_SCAN_DETAILS";
        public const string EventNameViewStationView = "VIEW_STATION_VIEW";

        public const string EventPropStationName = "stationName";
        public const string EventPropScanLeveled = "isScanLeveled";

        /// <summary>
        /// The gallery events form a group of their own, separate from REVIEW_SCAN_FILE, although
        /// they sit in the same region.
        /// </summary>
        public const string EventGroupImageGallery = "REVIEW_SCAN_IMAGE_GALLERY";
        public const string EventNameGalleryView = "VIEW_STATION_GALLERY_VIEW";
        public const string EventNameOpenImageFromGallery = "VIEW_INDIVIDUAL_IMAGE_FROM_GALLERY";
        #endregion Review Scan Event


        #region Scan Settings Event
        public const string EventGroupScanSettings = "SCAN_SETTINGS";
        /// <summary>
        /// The five keys after this event name cover image, HDR, scan time, scan mode and white
        /// balance choices under the scan settings group.
        /// </summary>
        public const string EventNameSettingsSave = "SCAN_SETTINS_SAVE";

        public const string EventPropImageEnabled = "isImageEnabled";
        public const string EventPropImageHDR = "isHDRON";

        public const string EventPropImageScanTime = "scanTime";
        public const string EventPropImageScanMode = "scanMode";
        public const string EventPropImageWhiteBalanceMode = "whiteBalanceMode";

        #endregion Scan Settings Event

        #region Scanner Detail Event
        public const string EventGroupScannerDetail = "SCANNER_DETAIL";
        public const string EventNameScannerInfo = "SCANNER_INFO";
        /// <summary>
        /// Same value as EventPropScannerSerialNumber above; see the note there before changing
        /// either.
        /// </summary>
        public const string EventPropSerialNumber = "scannerSerialNumber";
        public const string EventPropFirmwareVersion = "scannerFirmwareVersion";

        #endregion Scanner detail event

        #region Scan Event
        public const string EventGroupScan = "SCAN_FEATURE";
        /// <summary>
        /// The scan group covers start, pause, resume, stop and completion, plus a separate event
        /// for movement while a scan runs.
        /// </summary>
        public const string EventNameUserMoved = "SCAN_USER_MOVED_WHEN_SCAN_INPROGRESS";
        public const string EventNameScanStart = "SCAN_START";
        public const string EventNameScanPause = "SCAN_PAUSE";
        public const string EventNameScanResume = "SCAN_RESUME";
        public const string EventNameScanStop = "SCAN_STOP";
        public const string EventNameScanComplete = "SCAN_COMPLETE";

        /// <summary>
        /// Scan id and scan session id are separate keys, so events can carry either or both.
        /// </summary>
        public const string EventPropScanId = "scanId";
        public const string EventPropScanSessionId = "scanSessionId";

        #endregion Scan Event

        #region Scanner Connection
        public const string EventGroupScanConnection = "SCANNER_CONNECTION";
        /// <summary>
        /// The constant name and its value use different wording, so search by the value when
        /// matching recorded events to this constant.
        /// </summary>
        public const string EventNameConnectFromWiFi = "CONNECT_TO_SCANNER";
        public const string EventNameConnectFailure = "CONNECTION_FAILURE";
        public const string EventPropConnectionFlow = "connectionFlow";
        public const string EventPropFailureReason = "failureReason";
        #endregion Scanner Connection

    }
}
