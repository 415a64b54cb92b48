using System;
using System.Net;
using System.Windows.Input;
using Xamarin.Essentials;
using Xamarin.Forms;
using privaro.Interfaces;

namespace privaro.ViewModels
{
    /// <summary>
    /// Developer-only connection settings kept in Preferences: scanner IP and port, Wi-Fi password,
    /// feedback email and the hardware toggle.
    /// </summary>
    public class DeveloperSettingsViewModel : BaseViewModel
    {
        /// <summary>
        /// Gets or sets the ip address value.
        /// </summary>
        private string _ipAddressValue;

        /// <summary>
        /// default ip address value.
        /// </summary>
        private const string IP = "10.40.76.176"; // or edit to your default IP

        /// <summary>
        /// default port no.
        /// </summary>
        private const string PortNo = "8080";

        /// <summary>
        /// Gets or sets the Port No.
        /// </summary>
        private string _portNo;

        /// <summary>
        /// Gets or sets the Wi-Fi network.
        /// </summary>
        private string _wifiNetwork;


        /// <summary>
        /// Gets or sets the scanner Wi-Fi password.
        /// </summary>
        private string _scannerWiFiPassword;

        /// <summary>
        /// Gets or sets Feed back Email ID.
        /// </summary>
        private string _feedbackEmailID;

        /// <summary>
        /// Gets or sets the IPAddressValue.
        /// </summary>
        public string IPAddressValue
        {
            get { return _ipAddressValue; }
            set
            {
                _ipAddressValue = value;
                OnPropertyChanged(nameof(IPAddressValue));
            }
        }

        /// <summary>
        /// Gets or sets the Port.
        /// </summary>
        public string Port
        {
            get { return _portNo; }
            set
            {
                _portNo = value;
                OnPropertyChanged(nameof(Port));
            }
        }

        /// <summary>
        /// Gets or sets the Wi-Fi network.
        /// </summary>
        public string WifiNetwork
        {
            get { return _wifiNetwork; }
            set
            {
                _wifiNetwork = value;
                OnPropertyChanged(nameof(WifiNetwork));
            }
        }
        /// <summary>
        /// Gets or sets the ScannerPassword.
        /// </summary>
        public string ScannerWiFiPassword
        {
            get { return _scannerWiFiPassword; }
            set
            {
                _scannerWiFiPassword = value;
                OnPropertyChanged(nameof(ScannerWiFiPassword));
            }
        }

        /// <summary>
        /// Gets or sets EmailId.
        /// </summary>
        public string FeedbackEmailID
        {
            get { return _feedbackEmailID; }
            set
            {
                _feedbackEmailID = value;
                OnPropertyChanged(nameof(FeedbackEmailID));
            }
        }

        /// <summary>
        /// Gets the save settings command.
        /// </summary>
        /// <value>The save settings command.</value>
        public ICommand SaveSettingsCommand { get; private set; }

        /// <summary>
        /// Gets the send logs command.
        /// </summary>
        /// <value>The send logs command.</value>
        public ICommand SendLogsCommand { get; private set; }

        /// <summary>
        /// Gets or sets the application navigation.
        /// </summary>
        private readonly INavigation _appNavigation;

        public bool ScanNameVisiblity { get; set; }

        public bool IsConnectToHarwareEnabled { get; set; }

        public event EventHandler<string> OnEmailSendError;

        public DeveloperSettingsViewModel(INavigation appNav)
        {
            _appNavigation = appNav;
            // Both flags start from the stored ConnectHardware value, which defaults to false.
            IsConnectToHarwareEnabled = ScanNameVisiblity = Preferences.Get("ConnectHardware", false);           
            SaveSettingsCommand = new Command(SaveConnectionDetails);
            SendLogsCommand = new Command(SendLogsAsync);
            // Without navigation the stored settings are not loaded, leaving the editable fields
            // null.
            if (appNav != null)
            {
                SetScannerSettings();
            }
        }

        private void SetScannerSettings()
        {
            this._ipAddressValue = Preferences.Get("IPAddress", IP);
            this._portNo = Preferences.Get("Port", PortNo);
            // The current property value is the fallback, so with nothing stored the password
            // keeps whatever was already set.
            this._scannerWiFiPassword = Preferences.Get("ScannerPassword", ScannerWiFiPassword);
            this._feedbackEmailID = Preferences.Get("DeveloperSettingsFeedbackEmail", string.Empty);
        }

        /// <summary>
        /// Changes the connection settings.
        /// </summary>
        /// <param name="shouldConnectScanner">Whether the scanner hardware should be connected.</param>
        public void ChangeConnectionSettings(bool shouldConnectScanner)
        {
            this.IsConnectToHarwareEnabled = shouldConnectScanner;
            this.ScanNameVisiblity = shouldConnectScanner;
            SetScannerSettings();
            // Only ScanNameVisiblity is announced; IsConnectToHarwareEnabled has no change
            // notification.
            OnPropertyChanged(nameof(ScanNameVisiblity));
        }

        /// <summary>
        /// Saves the connection details.
        /// </summary>
        private async void SaveConnectionDetails()
        {
            // An invalid IP is not saved and the previous stored value stays in place, with no
            // message to the user.
            if (CheckIPValidity(_ipAddressValue))
            {
                Preferences.Set("IPAddress", _ipAddressValue);
            }

            // The port is saved only when it parses as an integer; the range is not checked, so
            // 99999 is accepted.
            if (int.TryParse(_portNo, out int port))
            {
                Preferences.Set("Port", _portNo);
            }

            // Empty or null values are stored as an empty string, clearing the earlier value.
            SaveDetails("ScannerPassword", ScannerWiFiPassword);
            SaveDetails("DeveloperSettingsFeedbackEmail", FeedbackEmailID);

            Preferences.Set("ConnectHardware", IsConnectToHarwareEnabled);
            // Navigation returns only after every preference is written.
            await _appNavigation.PopAsync();
        }

        private void SaveDetails(string preferenceKey, string value)
        {
            if (!string.IsNullOrEmpty(value))
            {
                Preferences.Set(preferenceKey, value);
            }
            else
            {
                Preferences.Set(preferenceKey, string.Empty);
            }
        }

        /// <summary>
        /// Sends the application logs by email.
        /// </summary>
        private void SendLogsAsync()
        {
            // Logs can be sent only when a feedback address is set; otherwise the page is told the
            // address is missing.
            if (!string.IsNullOrEmpty(FeedbackEmailID))
            {
                try
                {
                    var emailHelper = DependencyService.Get<IEmailHelper>();
                    emailHelper.SendEmail(FeedbackEmailID, "Application Logs - Perspective Mobile", string.Empty, Utility.LogUtils.GetCompleteLogFilePathList());
                }
                catch (Exception ex)
                {
                    Utility.LogUtils.Log("Email Send Exception: " + ex);
                    // Send failures are logged and reported through the event instead of being
                    // thrown to the command.
                    OnEmailSendError?.Invoke(this, Resource.AppResources.EmailError);
                }
            }
            else
            {
                OnEmailSendError?.Invoke(this, Resource.AppResources.EmailIdNotProvided);
            }

        }

        /// <summary>
        /// Checks the ip.
        /// </summary>
        /// <returns><c>true</c>, if the IP address is valid, <c>false</c> otherwise.</returns>
        /// <param name="ip">Ip.</param>
        public bool CheckIPValidity(string ip)
        {
            // Relies on IPAddress.TryParse, so IPv6 text is accepted as well as IPv4.
            return !string.IsNullOrEmpty(ip) && IPAddress.TryParse(ip, out _);
        }
    }
}
