/*
 * Maps names used across the app to image resource file names, so pages and view code refer to
 * icons through one shared set of string constants. Each value is a file name that must match a
 * bundled resource exactly, including case and extension. Many entries come in pairs, such as
 * enabled and disabled or selected and unselected, so code switches an icon by picking the other
 * constant of the pair. As const fields, the values are fixed at build time in every place that
 * uses them.
 */
namespace privaro.Constants
{
    public static class ImageConstants
    {
        /// <summary>
        /// Scanner status icons; ScannerBatteryImage holds the same file name as
        /// BatteryState90Image further down, so editing one of them leaves the other pointing at
        /// the old file.
        /// </summary>
        public const string ScannerStorageImage = "ic_storage.png";
        public const string ScannerBatteryImage = "ic_battery_90.png";
        public const string ConnectionImage = "ic_connection.png";
        public const string SettingsImage = "ic_settings.png";
        /// <summary>
        /// Four signal strength icons ordered from very low to high; the three upper levels use
        /// files numbered 1 to 3, while the lowest uses a separately named file.
        /// </summary>
        public const string ScannerStrengthVeryLowImage = "ic_poor_signal.png";
        public const string ScannerStrengthLowImage = "ic_signal_1.png";
        public const string ScannerStrengthMediumImage = "ic_signal_2.png";
        public const string ScannerStrengthHighImage = "ic_signal_3.png";
        public const string SonicStartPageChevronIcon = "ic_chevron_right.png";
        public const string ProjectListPageDeviceConnectedIcon = "ic_device_connected.png";
        public const string ProjectListPageMenuIcon = "ic_menu.png";
        public const string ProjectListPageAddNewIcon = "ic_add_new.png";
        public const string SonicStartPageBackgroundIcon = "ic_get_started_background.png";
        public const string NewScanButtonImage = "ic_play.png";
        public const string ScanModeStandardImage = "ic_scan_standard.png";
        public const string ScanSelectImage = "ic_scan_image.png";
        public const string CloseNewScanImage = "ic_close_new_scan.png";
        public const string CloseScanModeImage = "ic_close_scan_mode.png";
        public const string CloseLabelEntryImage = "ic_close_label_entry.png";
        public const string AddLabelImage = "ic_add_label.png";
        public const string CloseLabelImage = "ic_close_label.png";
        public const string TickImage = "ic_scan_complete.png";
        public const string ExpandMoreImage = "ic_expand_more.png";
        public const string CloseViewImage = "ic_close_view.png";
        /// <summary>
        /// Disabled counterparts of the standard and image selection scan icons above; each pair
        /// differs only by a _disabled suffix in the file name.
        /// </summary>
        public const string ScanModeStandardImageDisabled = "ic_scan_standard_disabled.png";
        public const string ScanSelectImageDisabled = "ic_scan_image_disabled.png";        
        /// <summary>
        /// Scan control icons; pause and stop each have a disabled variant below, while start and
        /// resume have none in this class.
        /// </summary>
        public const string StartScanImage = "ic_scan_start.png";
        public const string PauseScanImage = "ic_scan_pause.png";
        public const string StopScanImage = "ic_scan_stop.png";
        public const string PauseScanDisabledImage = "ic_scan_pause_disabled.png";
        public const string StopScanDisabledImage = "ic_scan_stop_disabled.png";
        public const string X7LogoImage = "ic_x7_logo.png";
        public const string ResumeScanImage = "ic_scan_resume.png";
        public const string ScanModeSelectedImage = "ic_tick.png";
        
        /// <summary>
        /// Scan mode choices for standard, highsense and precision, each with a separate file for
        /// its selected state, so a selector swaps between the two constants of a pair.
        /// </summary>
        public const string SelectScanModeStandard = "ic_scanmode_standard.png";
        public const string SelectScanModeStandardSelected = "ic_scanmode_standard_selected.png";
        public const string SelectScanModeHighsense = "ic_scanmode_highsense.png";
        public const string SelectScanModeHighsenseSelected = "ic_scanmode_highsense_selected.png";
        public const string SelectScanModePrecision = "ic_scanmode_prec.png";
        public const string SelectScanModePrecisionSelected = "ic_scanmode_prec_selected.png";
  
        public const string ScanModeHighSenseImage = "ic_scan_highsense.png";
        public const string ScanModeHighSenseImageDisabled = "ic_scan_highsense_disabled.png";
        public const string ScanModePrecisionImage = "ic_scan_prec.png";
        public const string ScanModePrecisionImageDisabled = "ic_scan_prec_disabled.png";
        public const string ScanFileThumbnailPlaceholderImage = "ic_scan_img.png";
        public const string ScanImageViewMore = "ic_more_images.png";
        public const string HorizontalEllipseImage = "ic_more_horiz.png";

        public const string RadioButtonSelected = "ic_radio_btn_checked.png";
        public const string RadioButtonUnSelected = "ic_radio_btn_unchecked.png";
        public const string DropdownImage = "ic_drop_down.png";
        public const string BackArrowImage = "ic_arrow_back.png";
        public const string CheckboxCheckedImage = "ic_checkbox_checked.png";
        public const string CheckboxUncheckedImage = "ic_checkbox_unchecked.png";
        public const string ScannerSuccessTickImage = "ic_check_circle.png";
        public const string SearchFieldFilterImage = "ic_search_tune.png";
        public const string SearchIconImage = "ic_search_icon.png";
        public const string View360DegreeImage = "ic_360_image.png";
        public const string ViewMoreVerticalImage = "ic_more_vert.png";
        public const string BackArrowWhiteImage = "ic_arrow_back_white.png";
        /// <summary>
        /// Uses an icon_ prefix rather than ic_, unlike BackArrowImage and BackArrowWhiteImage, so
        /// its resource file must carry that prefix.
        /// </summary>
        public const string BackArrowBlackImage = "icon_arrow_back.png";
        public const string CalendarImage = "ic_event.png";
        public const string ScanFilesCountImage = "ic_single_station.png";
        public const string DeleteImage = "ic_delete.png";
        public const string DeleteWhiteImage = "ic_delete_white.png";
        public const string OptionImage = "ic_core_more_vert.png";
        public const string PageControlUnselectedImage = "ic_unselected_dot.png";
        public const string PageControlSelectedImage = "ic_selected_dot.png";
        public const string ViewImage = "icon_keyboard_arrow_right_filled.png";
        public const string BrimetoLogo = "ic_brimeto_logo.png";
        public const string FeedbackHeaderImage = "ic_feedback_header.png";
        /// <summary>
        /// These two app icon entries carry no file extension, unlike every other value here, and
        /// are split into one name per platform.
        /// </summary>
        public const string AppIconAndroid = "icon";
        public const string AppIconIOS = "AppIcon";
        public const string BrimetoLogoWhite = "ic_brimeto_logo_white.png";
        public const string ScanImageSettings = "ic_scan_settings.png";        
        /// <summary>
        /// White balance mode icons, one file per mode: auto, cloudy, sunny, incand and flour.
        /// </summary>
        public const string WhiteBalanceTypeAuto = "ic_wb_auto.png";
        public const string WhiteBalanceTypeCloudy = "ic_wb_cloudy.png";
        public const string WhiteBalanceTypeSunny = "ic_wb_sunny.png";
        public const string WhiteBalanceTypeIncand = "ic_wb_incand.png";
        public const string WhiteBalanceTypeFlour = "ic_wb_flour.png";
        public const string TimerImage = "ic_timer.png";
        public const string LeftArrowImage = "ic_arrow_left.png";
        public const string RightArrowImage = "ic_arrow_right.png";
        public const string LogoAppNameImage = "ic_logo_app_name.png";
        public const string SplashBackgroundImage = "splash_bg_image.png";
        /// <summary>
        /// On and off pair for the scan image setting, chosen by the current state of that setting.
        /// </summary>
        public const string ScanImageSettingOnImage = "ic_scan_image_on.png";
        public const string ScanImageSettingOffImage = "ic_scan_image_off.png";
        public const string ScanOpenImageSettingImage = "ic_scan_open_setting.png";
        public const string ScanningButtonBGImage = "ic_scanning_bg.png";
        public const string NoProjectsImage = "ic_no_projects.png";
        public const string NoScansImage = "ic_no_scans.png";
        public const string RatingImage = "ic_star.png";
        public const string RatingImageSelected = "ic_star_selected.png";
        /// <summary>
        /// Battery icons from critical to full plus unknown; the numbered steps are 90, 80, 60 and
        /// 50, with no file for 70.
        /// </summary>
        public const string BatteryStateCritialImage = "ic_battery_critical.png";
        public const string BatteryStateWarningImage = "ic_battery_warning.png";
        public const string BatteryStateFullImage = "ic_battery_full.png";
        public const string BatteryState90Image = "ic_battery_90.png";
        public const string BatteryState80Image = "ic_battery_80.png";
        public const string BatteryState60Image = "ic_battery_60.png";
        public const string BatteryState50Image = "ic_battery_50.png";
        public const string BatteryStateUnknownImage = "ic_battery_unknown.png";
        /// <summary>
        /// Storage state icons; StorageCardNotAvailableImage covers the case with no card, separate
        /// from the critical, warning and normal levels.
        /// </summary>
        public const string StorageStateCritialImage = "ic_storage_critical.png";
        public const string StorageStateWarningImage = "ic_storage_warning.png";
        public const string StorageStateNormalImage = "ic_storage_normal.png";
        public const string StorageCardNotAvailableImage = "ic_no_storage.png";
        public const string CopyOptionImage = "ic_copy.png";
    }
}
