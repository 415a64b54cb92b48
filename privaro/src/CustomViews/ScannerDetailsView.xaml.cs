/*
 * Binds a scanner details view model to this view, exposes the advanced and format buttons as
 * events, and runs timed popup sequences for a WiFi refresh and an SD card format. A refresh click
 * pushes a "refreshing" popup and sets IsUpdateSettingsInProgress.
 * ShowMessageWithUpdatedChannelAsync later swaps that popup for a result popup and clears the
 * flag.
 */
using Rg.Plugins.Popup.Services;
using privaro.CustomViews;
using privaro.Utility;
using privaro.ViewModels;
using privaro.Views;
using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace privaro.CustomViews
{
	public partial class ScannerDetailsView : ContentView
	{
		ScannerDetailsViewModel _scannerDetailsViewModel;
		/// <summary>
		/// Set to true when a refresh starts and cleared only at the end of
		/// ShowMessageWithUpdatedChannelAsync.
		/// </summary>
		bool _isUpdateSettingsInProgress;
		public event EventHandler _wifiRefreshBeginHandler;
		public bool IsUpdateSettingsInProgress {
			get => _isUpdateSettingsInProgress;
			private set => _isUpdateSettingsInProgress = value;
		}

		public ScannerDetailsView ()
		{
			InitializeComponent ();
		}

		/// <summary>
		/// Call this before the refresh or message methods, because they dereference the stored
		/// view model.
		/// </summary>
		public void ConfigureViewWithData (ScannerDetailsViewModel viewModel, bool shouldShowButtons = true)
		{
			_scannerDetailsViewModel = viewModel;
			BindingContext = _scannerDetailsViewModel;
			_scannerDetailsViewModel.ShouldShowButtons = shouldShowButtons;
		}

		public event EventHandler OnAdvancedButtonClick {
			// Subscriptions go straight to the button's Clicked event, so handlers receive the
			// button as sender.
			add => AdvancedButton.Clicked += value;
			remove => AdvancedButton.Clicked -= value;
		}

		public event EventHandler OnFormatButtonClick {
			add => FormatButton.Clicked += value;
			remove => FormatButton.Clicked -= value;
		}

		public event EventHandler OnWiFiRefreshStarted {
			add => _wifiRefreshBeginHandler += value;
			remove => _wifiRefreshBeginHandler -= value;
		}

		public async void OnRefreshButtonClicked (object sender, EventArgs e)
		{
			// Nothing happens unless RefreshScannerWiFi returns true; on false, the flag and
			// popups are left as they were.
			if (_scannerDetailsViewModel.RefreshScannerWiFi ()) {
				IsUpdateSettingsInProgress = true;
				_wifiRefreshBeginHandler?.Invoke (sender, e);
				var vm = new ScannerRefreshPopupViewModel (
					Resource.AppResources.RefreshingWiFi,
					Resource.AppResources.UpdatingWiFiSubTitle,
					Resource.AppResources.UpdatingWiFiDescription);
				await PopupNavigation.Instance.PushAsync (new ScannerRefreshPopupPage (vm), true);
			}
		}

		public async Task ShowMessageWithUpdatedChannelAsync ()
		{
			// Pops the "refreshing" popup pushed by OnRefreshButtonClicked before the result is
			// shown.
			await PopupNavigationUtils.SafePopupPageAsync ();
			_scannerDetailsViewModel.RefreshChannelDetails ();
			var vm = new ScannerRefreshPopupViewModel (Resource.AppResources.WiFiRefreshed);
			await PopupNavigation.Instance.PushAsync (new ScannerRefreshPopupPage (vm), true);
            await Task.Delay (4000);
            await PopupNavigationUtils.SafePopupPageAsync();
			IsUpdateSettingsInProgress = false;
		}

		public async Task ShowSDCardMessageWithUpdatedDetailsAsync ()
		{
            // Waits 4 seconds and pops the current popup, then shows the success popup for another
            // 4 seconds, so storage details refresh about 8 seconds after the call.
            await Task.Delay (4000);
            await PopupNavigationUtils.SafePopupPageAsync();
			var vm = new ScannerRefreshPopupViewModel (Resource.AppResources.FormatSuccessful);
			await PopupNavigation.Instance.PushAsync (new ScannerRefreshPopupPage (vm), true);
			await Task.Delay (4000);
			await PopupNavigationUtils.SafePopupPageAsync ();
			_scannerDetailsViewModel?.UpdateStorageDetails ();
			// Rebinding with the default argument sets ShouldShowButtons back to true, even if it
			// was false before.
			ConfigureViewWithData (_scannerDetailsViewModel);
		}
	}
}
