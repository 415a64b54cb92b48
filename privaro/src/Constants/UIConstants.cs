/*
 * Supplies Xamarin.Forms layout, color and animation values: corner radii, sizes and offsets for
 * the project list and start-scan buttons, colors for scan modes, scan controls, battery state and
 * password boxes, and animation durations and opacities. Numbers are const, while colors and
 * platform-dependent font sizes are static readonly, because Color cannot be const and
 * Device.RuntimePlatform is only known at run time. Several entries repeat each other's values,
 * such as the start-scan frame and the add-new button.
 */
using Xamarin.Forms;

namespace privaro.Constants
{
    public static class UIConstants
    {
        #region Scanner UI frame related Constants

        /*--------Scanner List Frame------------------*/
        public const float ScannerListFrameCornerRadius = 15;

        /*---------------Sonic Start Page------------------*/
        public const double SonicStartPageBackgroundOpacity = 0.6;
        /// <summary>
        /// Evaluated once, on first use of the class: iOS gets 60 and every other platform 37.
        /// </summary>
        public static readonly double SonicStartPageTitleFontSize = Device.RuntimePlatform == Device.iOS ? 60 : 37;
        public static readonly double SonicStartPageSubTitleFontSize = Device.RuntimePlatform == Device.iOS ? 18 : 12;
        public const double SonicStartPageSubTitleOpacity = 0.78;

        /*---------------Project List Page------------------*/
        public static readonly Color PopupBackgroundColor = new Color(0, 0, 0, 0.5);
        /// <summary>
        /// Color takes components from 0 to 1, so each byte is divided by 255.0; dividing by the
        /// integer 255 would give 0 for 12 and 98. An alpha of 0.27 leaves the color mostly
        /// transparent.
        /// </summary>
        public static readonly Color ScanModeBackgroundColor = new Color(12 / 255.0, 98 / 255.0, 167 / 255.0, 0.27);
        public static readonly Color ScanModeBorderColor = new Color(255 / 255.0, 242 / 255.0, 204 / 255.0, 0.2);

        public const double ProjectListPageAddNewFontSize = 18;

        public const double ProjectListPageBottomBarIconSize = 32;
        public const double ProjectListPageDeviceIconXOffset = -56;
        public const double ProjectListPageDeviceIconYOffset = -16;
        public const double ProjectListPageMenuIconXOffset = 32;
        public const double ProjectListPageMenuIconYOffset = -16;

        public const double ProjectListPageAddNewHeight = 56;
        public const double ProjectListPageAddNewWidth = 130;

        /// <summary>
        /// Offsets are minus half the button size: -130 / 2 = -65 and -56 / 2 = -28.
        /// </summary>
        public const double ProjectListPageAddNewXOffset = -65;
        public const double ProjectListPageAddNewYOffset = -28;

        /// <summary>
        /// A radius of 28 is half of the 56 height, so the short ends are fully rounded.
        /// </summary>
        public const float ProjectListPageAddNewCornerRadius = 28;



        public static readonly Color WhiteColor = Color.FromHex("#FFFFFF");
        public static readonly Color DropdownSelectColor = Color.FromHex("#CFE1EE");
        public static readonly Color StartButtonActiveColor = Color.FromHex("#4DB1E1");
        public static readonly Color ScanModeSelectedColor = Color.FromHex("#005F9E");
        public static readonly Color ScanModeUnselectedColor = Color.FromHex("#595868");

        public const double ScanControlButtonTraslateX = 75;
        public static readonly Color ScanControlButtonActiveColor = Color.FromHex("#363545");
        /// <summary>
        /// Same hex value as ScanModeSelectedColor.
        /// </summary>
        public static readonly Color ScanControlButtonDisabledColor = Color.FromHex("#005F9E");
        public const double ScanControlButtonDimension = 60;
        public const double ScanControlButtonExtraSpace = 10;

        /// <summary>
        /// If passed as Xamarin.Forms animation lengths these are milliseconds, so the "Fast"
        /// value, 500, is the shorter one.
        /// </summary>
        public const uint ScanControlButtonAnimateNormalSpeed = 700;
        public const uint ScanControlButtonAnimateFastSpeed = 500;

        public static readonly Color ScanInfoValueDefaultColor = Color.FromHex("#7B7A86");
        public static readonly Color ScanInfoValueWarningColor = Color.FromHex("#FF6E00");

        #region Scanner Battery Color and Storage

        //Battery       
        public static readonly Color ScannerCritialColor = Color.FromHex("#C81922");
        public static readonly Color ScannerWarningColor = Color.FromHex("#FF8B00");
        public static readonly Color ScannerNormalColor = Color.FromHex("#5E9331");

        #endregion Scanner Battery Color and Storage
        #endregion

        #region Generic

        public const double ProjectListPageBottomBarHeight = 90;
        public const string SlashDelimiter = @"/";
        public const string Space = " ";

        #endregion Generic

        #region StartScan

        /// <summary>
        /// Width, height, offsets and radius are identical to the AddNew button on the project list
        /// page.
        /// </summary>
        public const float StartScanFrameCornerRadius = 28;

        public const double StartScanFrameWidth = 130;
        public const double StartScanFrameHeight = 56;

        public const double StartScanFrameX = -65;
        public const double StartScanFrameY = -28;

        #endregion

        #region Animation Value
        public const double UnitDimension = 1.0;
        /// <summary>
        /// Visible and Invisible are uint, while the opacity values below are double.
        /// </summary>
        public const uint Visible = 1;
        public const uint Invisible = 0;
        public const uint AnimateDurationVeryLow = 100;
        public const uint AnimateDurationLow = 200;
        public const uint AnimateDurationMedium = 400;
        public const uint AnimateDurationHigh = 500;
        public const uint AnimateDurationVeryHigh = 600;
        public const double OpacityFullVisible = 1;
        public const double OpacityHalfVisible = 0.5;

        #endregion

        #region FormatSDCard  

        public static readonly Color PasswordCopiedBGColor = Color.FromHex("#DFE9D6");
        /// <summary>
        /// Same green as ScannerNormalColor.
        /// </summary>
        public static readonly Color PasswordCopiedBorderColor = Color.FromHex("#5E9331");
        public static readonly Color PasswordDefaultBorderColor = Color.FromHex("#6A6976");
        public static readonly Color PasswordDefaultBGColor = Color.FromHex("#F3F3F7");

        #endregion
    }
}
