/*
 * When the page appears, checks whether a remote scanner is connected; if so it marks a new scan
 * as requested and starts one, otherwise it refreshes the scan time and starts remote scan
 * updates.
 */
using privaro.Helper;
using Brimeto.Model;
using Brimeto.Utils;
using ViewModels;
using Xamarin.Forms;

namespace privaro.Views
{
    public partial class NewScanPage : BaseContentPage
    {
        protected override async void OnAppearing()
        {
            var status = false;
            // status stays false when remote scanning is off or no remote status exists, so the
            // scanner is never queried.
            if (_newScanViewModel.IsRemoteScanEnabled && _newScanViewModel.RemoteCurrentScanStatus != null)
            {
                status = await Container.Resolve<IScanClient>().IsScannerConnectedAsync();
            }

            await System.Threading.Tasks.Task.Run(async () =>
            {
                if (status)
                {
                    // The lambda runs on a thread-pool thread, so ScanningStatus is set through
                    // the main thread.
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        _newScanViewModel.ScanningStatus = Constants.Constant.ScanStatus.NewScanRequested;
                    });
                    await System.Threading.Tasks.Task.Delay(_startScanUIUpdateDelay);
                    _newScanViewModel.StartScan();
                }
                else
                {
                    // Reached when remote scanning is off, no remote status exists, or the scanner
                    // is not connected.
                    _newScanViewModel.UpdateScanTimeBasedOnCurrentSettings();
                    _newScanViewModel.StartRemoteScanUpdates();
                }
            });
        }
    }
}
