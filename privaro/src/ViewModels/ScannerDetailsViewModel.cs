/*
 * Fills the scanner details page with storage, battery, name and Wi-Fi channel text, and drives
 * the country-code check that runs before moving to the list page. The use cases exist only if a
 * sensor was active when the constructor ran, so later calls become no-ops through
 * null-conditional access. Hardware values are read synchronously in SetHardwareDetails. Channel
 * details arrive asynchronously through the "WifiChannelFetchComplete" message.
 * UpdateChannelDetails either raises NavigateToListPageHandler or runs CheckAndUpdateCountryCode.
 * That check runs on a background task and ends by starting a scanner country-code update or
 * raising CountryCodeNotSupportedErrorHandler.
 */
using System;
using Brimeto.Brasatec;
using System.Linq;
using System.Threading.Tasks;
using Brimeto.Brasatec.Connection;
using privaro.Utility;
using privaro.Core;
using privaro.Repository;
using privaro.Constants;
using privaro.Models;
using privaro.DomainUseCase;
using privaro.Resource;
using Xamarin.Forms;
using Brimeto.Brasatec.Interfaces.WifiConfiguration;
using System.Diagnostics.CodeAnalysis;

namespace privaro.ViewModels
{
	public class ScannerDetailsViewModel : BasePageViewModel
	{

		/// <summary>
		/// Raised with true when channel details need no country-code change, or when validation is
		/// off.
		/// </summary>
		public event NavigateToNextPageDelegate NavigateToListPageHandler;

		/// <summary>
		/// Raised from a background task just before the phone's country code is requested, so
		/// handlers must marshal to the main thread for UI work.
		/// </summary>
		public event WiFiUpdateDelegate WiFiUpdateUIHandler;

		/// <summary>
		/// Raised from a background task with title, message and button text when the phone's
		/// country code is missing or unsupported.
		/// </summary>
		public event ShowCountryCodeUpdateError CountryCodeNotSupportedErrorHandler;

		public delegate void WiFiUpdateDelegate();

		public delegate void NavigateToNextPageDelegate(bool withDelay);

		public delegate void ShowCountryCodeUpdateError(string reason, string message, string action);

		/// <summary>
		/// Read each time channel details arrive. While false, every channel result leads straight
		/// to navigation.
		/// </summary>
		public bool IsCountryCodeValidationRequired = false;

		private string _batteryPercentage = "95%";
		public string BatteryPercentage
		{
			get { return _batteryPercentage; }
			set { _batteryPercentage = value; OnPropertyChanged("BatteryPercentage"); }
		}

		string _scannerName = "";
		public string ScannerName
		{
			get { return _scannerName; }
			set { _scannerName = value; OnPropertyChanged("ScannerName"); }
		}

		bool _shouldShowButtons = true;
		public bool ShouldShowButtons
		{
			get { return _shouldShowButtons; }
			set { _shouldShowButtons = value; OnPropertyChanged("ShouldShowButtons"); }
		}

		string _wifiLevel = "";
		public string WifiLevel
		{
			get { return _wifiLevel; }
			set { _wifiLevel = value; OnPropertyChanged("WifiLevel"); }
		}

		string _fullStorage = "/ 32GB";
		public string FullStorage
		{
			get { return _fullStorage; }
			set { _fullStorage = value; OnPropertyChanged("FullStorage"); }
		}

        string _currentStorage = "30GB";
		public string CurrentStorage
		{
			get { return _currentStorage; }
			set { _currentStorage = value; OnPropertyChanged("CurrentStorage"); }
		}

		double _storageProgressBar = 0.9;
		public double StorageProgressBarLevel
		{
			get { return _storageProgressBar; }
			set { _storageProgressBar = value; OnPropertyChanged("StorageProgressBarLevel"); }
		}

		double _batteryProgressBar = 0.9;
		public double BatteryProgressBarLevel
		{
			get { return _batteryProgressBar; }
			set { _batteryProgressBar = value; OnPropertyChanged("BatteryProgressBarLevel"); }
		}

		Color _batteryProgressColor = Color.Transparent;
		public Color BatteryProgressBarColor
		{
			get { return _batteryProgressColor; }
			set { _batteryProgressColor = value; OnPropertyChanged("BatteryProgressBarColor"); }
		}


		string _batteryIcon = string.Empty;
		public string BatteryIcon
		{
			get { return _batteryIcon; }
			set { _batteryIcon = value; OnPropertyChanged("BatteryIcon"); }
		}

		Color _storageProgressColor = Color.Transparent;
		public Color StorageProgressBarColor
		{
			get
			{
				return _storageProgressColor;
			}
			set
			{
				_storageProgressColor = value;
				OnPropertyChanged("StorageProgressBarColor");
			}
		}

		string _storageIcon = string.Empty;
		public string StorageIcon
		{
			get
			{
				return _storageIcon;
			}
			set
			{
				_storageIcon = value;
				OnPropertyChanged("StorageIcon");
			}
		}


		WifiInfoUseCase _wifiInfoUseCase;
		ScanFileUseCase _scanFileUseCase;
		HardwareDetailUseCase _hardwareDetailUseCase;
		ConnectionUseCase _connectionUsecase;

		/// <summary>
		/// The message subscription is made even without an active sensor. RefreshChannelDetails is
		/// then a no-op, so the handler runs only if another sender posts the message.
		/// </summary>
		public ScannerDetailsViewModel()
		{
			if (SensorController.Instance.Sensor != null && SensorController.Instance.Sensor.ConnectionState == ConnectionState.ACTIVE)
			{
				_hardwareDetailUseCase = new HardwareDetailUseCase();
				SetHardwareDetails(_hardwareDetailUseCase);
                _wifiInfoUseCase = new WifiInfoUseCase();
                _scanFileUseCase = new ScanFileUseCase();
                _connectionUsecase = new ConnectionUseCase();
                RefreshChannelDetails();
			}
			MessagingCenter.Subscribe<WifiInfoRepo, WifiSettingInfo>(this, "WifiChannelFetchComplete", (sender, wifiSettingInfo) =>
			{
				UpdateChannelDetails(wifiSettingInfo);

			});
		}

		/// <summary>
		/// Worked example: 31.9 GB total and 12.4 GB free give used 19.5, FullStorage "/   31.9
		/// GB", CurrentStorage "19.5GB" and a bar level of about 0.611. Numbers format with the
		/// current culture.
		/// </summary>
		void SetHardwareDetails(HardwareDetailUseCase hardwareDetailsUseCase)
		{

			long totalStorage = hardwareDetailsUseCase.GetTotalScannerStorage();
			long remainingStorage = hardwareDetailsUseCase.GetAvailableScannerStorage();

			double total = Math.Round(AppUtils.GetValueInGigaBytes(totalStorage),2);
			double remaining = Math.Round(AppUtils.GetValueInGigaBytes(remainingStorage), 2);
			double used = Math.Round(total - remaining, 2);

			FullStorage = "/   " + total.ToString() + " " + AppResources.GB;
			CurrentStorage = used.ToString() + AppResources.GB;
			// The total > 0 guard keeps the bar at 0 instead of dividing by zero.
			StorageProgressBarLevel = total > 0 ? used / total : 0;

			int batteryLevel = hardwareDetailsUseCase.GetScannerBattery();

			BatteryPercentage = batteryLevel.ToString() + "%";
            // For example, 45 gives "45%" and a bar level of 0.45.
            BatteryProgressBarLevel = batteryLevel / 100d;
			ScannerName = hardwareDetailsUseCase.GetScannerName();

			UpdateBatteryStatus(batteryLevel);
			// The total is passed raw, because it is only compared with zero, while the free space
			// is converted to megabytes for the level lookup.
			UpdateStorageStatus(totalStorage, AppUtils.GetValueInMegaBytes(remainingStorage));
		}
		/// <summary>
		/// A charge of 0 or below shows the unknown icon and leaves the bar colour as it was. A
		/// level outside the three cases changes nothing.
		/// </summary>
		private void UpdateBatteryStatus(int remainingBatteryCharge)
		{
			if (remainingBatteryCharge > 0)
			{
                
				switch (AppUtils.GetBatteryChargeLevel(remainingBatteryCharge))
				{
					case Constant.Level.Critical:
						{
							BatteryProgressBarColor = UIConstants.ScannerCritialColor;
							BatteryIcon = "ic_battery_critical.png";
						}
						break;
					case Constant.Level.Warning:
						{
							BatteryProgressBarColor = UIConstants.ScannerWarningColor;
							BatteryIcon = "ic_battery_warning.png";
						}
						break;
					case Constant.Level.Normal:
						{
							BatteryProgressBarColor = UIConstants.ScannerNormalColor;
							BatteryIcon = GetNormalBatteryImage(remainingBatteryCharge);
						}
						break;
				}
			}
			else
			{
                BatteryIcon = "ic_battery_unknown.png";
			}
		}

		/// <summary>
		/// Zero total storage shows the no-storage icon in the critical colour. Otherwise the level
		/// from the free megabytes chooses the colour and icon.
		/// </summary>
		private void UpdateStorageStatus(double totalStorage, double remainingStorageInMB)
		{ 
			if(totalStorage > 0)
			{
				switch(_hardwareDetailUseCase.GetStorageLevel(remainingStorageInMB))
				{
					case Constant.Level.Critical:
						{
							StorageProgressBarColor = UIConstants.ScannerCritialColor;
							StorageIcon = "ic_storage_critical.png";
						}
						break;
					case Constant.Level.Warning:
						{
							StorageProgressBarColor = UIConstants.ScannerWarningColor;
							StorageIcon = "ic_storage_warning.png";
						}
						break;
					case Constant.Level.Normal:
						{
							StorageProgressBarColor = UIConstants.ScannerNormalColor;
							StorageIcon = "ic_storage_normal.png";
						}break;
				}
			}
			else 
			{
				//storage not available
                StorageProgressBarColor = UIConstants.ScannerCritialColor;
				StorageIcon = "ic_no_storage.png";
			}
		}

		/// <summary>
		/// Used only for the Normal level. Thresholds: 95 and up full, 90–94, 80–89, 60–79, and
		/// anything lower falls back to the 50 image. For example, 72 gives "ic_battery_60.png".
		/// </summary>
		string GetNormalBatteryImage(int remainingBatteryCharge)
		{
			string finalBtryImage = "ic_battery_50.png";

			if (remainingBatteryCharge >= 95)
			{
				finalBtryImage = "ic_battery_full.png";
			}
			else if (remainingBatteryCharge >= 90)
			{
				finalBtryImage = "ic_battery_90.png";
			}
			else if (remainingBatteryCharge >= 80)
			{
				finalBtryImage = "ic_battery_80.png";
			}
			else if(remainingBatteryCharge >= 60)
			{
				finalBtryImage = "ic_battery_60.png";
			}

			return finalBtryImage;
		}

		/// <summary>
		/// The result is not returned here; it arrives through the "WifiChannelFetchComplete"
		/// message.
		/// </summary>
		public void RefreshChannelDetails()
		{
			_wifiInfoUseCase?.InitiateGetWifiChannelDetails();
		}

		private void UpdateChannelDetails(WifiSettingInfo wifiSettingsInfo)
		{
			// Produces "band | channel | country", with an empty part for each missing value, so
			// the separators always appear.
			WifiLevel = string.Concat(wifiSettingsInfo?.AppliedFrequencyBand ?? string.Empty, " | ", wifiSettingsInfo?.AppliedChannelText ?? string.Empty, " | ", WiFiSettingsUtils.GetWiFiRestrictionInfo(wifiSettingsInfo?.WifiSettings)?.CountryCode.ToString() ?? string.Empty);

			// The check also requires scanner-connect mode. Otherwise the page navigates without
			// comparing country codes.
			if (IsCountryCodeValidationRequired && AppUtils.IsScannerConnectMode())
			{
				CheckAndUpdateCountryCode(wifiSettingsInfo);
			}
			else
			{
				NavigateToListPageHandler?.Invoke(true);
			}
		}

		/// <summary>
		/// When an update is needed, the phone's country code is awaited on the thread pool with
		/// three outcomes: no code gives an error, a supported code starts the scanner update, and
		/// an unsupported code gives a platform-specific error. No navigation event is raised on
		/// this path.
		/// </summary>
		private void CheckAndUpdateCountryCode(WifiSettingInfo wifiSettingsInfo)
		{
			LogUtils.Log("ScannerDetailsViewModel::CheckAndUpdateCountryCode:CountryCode received from wifi settings :" + wifiSettingsInfo?.CurrentCountryCode);
			if (_wifiInfoUseCase != null && _wifiInfoUseCase.IsCountryCodeUpdateRequired(wifiSettingsInfo?.CurrentCountryCode))
			{
				LogUtils.Log("ScannerDetailsViewModel::CheckAndUpdateCountryCode:CountryCode update required");
				Task.Run(async () =>
				{

					WiFiUpdateUIHandler?.Invoke();

					CountryCode? mobileCountryCode = await _wifiInfoUseCase.GetDeviceCountryCode();

					if (mobileCountryCode == null)
					{
						LogUtils.Log("ScannerDetailsViewModel::CheckAndUpdateCountryCode:: Country code not obtained from mobile");
						CountryCodeNotSupportedErrorHandler?.Invoke(AppResources.Error, AppResources.ObtaineRegionErrorMessage, AppResources.AlertOKButtonTitle);
					} 
					else if ((mobileCountryCode != null) && _wifiInfoUseCase.IsWiFiSupportedCountry(mobileCountryCode))
					{
						LogUtils.Log("ScannerDetailsViewModel::CheckAndUpdateCountryCode: Update country code started");
						_wifiInfoUseCase.InitiateScannerCountryCodeUpdate(mobileCountryCode.Value);
					}
					else
					{
						LogUtils.Log(string.Format("ScannerDetailsViewModel::CheckAndUpdateCountryCode:: Unsupported country code found in mobile {0}", (object)mobileCountryCode));
						// iOS and Android get different message text.
						CountryCodeNotSupportedErrorHandler?.Invoke(AppResources.WiFiNotSupportedTitle, Device.RuntimePlatform == Device.iOS ? AppResources.WiFiNotSupportedMessage : AppResources.WiFiNotSupportedMessageForAndroid, AppResources.AlertOKButtonTitle);
					}
				});
			}
			else
			{
				LogUtils.Log("ScannerDetailsViewModel::UpdateChannelDetails:CountryCode Update not required");
				NavigateToListPageHandler?.Invoke(true);
			}
		}
		/// <summary>
		/// No-op when the view model was built without an active sensor.
		/// </summary>
		public void FormatSDCard()
		{
			_scanFileUseCase?.FormatSDCard();
		}

		/// <summary>
		/// Re-reads every hardware value, including battery and scanner name, not only storage.
		/// </summary>
		public void UpdateStorageDetails()
		{
			if(_hardwareDetailUseCase != null)
			{
				SetHardwareDetails(_hardwareDetailUseCase);
			}
		}

		/// <summary>
		/// The channel reset is sent only while connected. The return value tells the caller
		/// whether it was sent.
		/// </summary>
		public bool RefreshScannerWiFi()
		{
			bool isConnectedToScanner = SensorController.Instance.IsConnectedToScanner;

			if (isConnectedToScanner)
			{
				_wifiInfoUseCase?.ChangeWiFiChannelAndRestriction(new ChannelInfo(Channel.BRIMETO_RTS_AUTO), null);
			}

			return isConnectedToScanner;
		}

		public void DisconnectScanner()
		{
			// Does nothing if the view model was built without an active sensor, since the use
			// case is then never created.
			_connectionUsecase?.Disconnect();
		}

		/// <summary>
		/// False when the use case was never created.
		/// </summary>
		public bool IsScannerFirmwareCompatible()
		{
			return _hardwareDetailUseCase?.IsScannerFirmwareCompatible() ?? false;
		}

		public async Task TrackAnalyticsScannerDetail()
		{
			// Empty strings stand in for a missing name or firmware, so the event is still sent.
			await LorbeVioUseCase.SendAnalyticsEventAsync(TELVITROScannerDetailEvent.CreateEvent(ScannerName ?? string.Empty, _hardwareDetailUseCase?.GetScannerFirmware()??string.Empty));
		}

		/// <summary>
		/// This is the only place the channel subscription is removed, so the handler stays active
		/// until the object is finalized.
		/// </summary>
		~ScannerDetailsViewModel()
		{
			MessagingCenter.Unsubscribe<WifiInfoRepo, WifiSettingInfo>(this, "WifiChannelFetchComplete");
		}

	}
}
