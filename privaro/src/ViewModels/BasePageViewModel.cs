/*
 * Relays scanner status, scanner errors and reconnection-cancel notifications from MessagingCenter
 * to a page. RegisterEvents adds a reconnection callback and subscribes this instance to the
 * power-error, scanner-error and reconnection messages, plus the state-change message when
 * IsScannerStateChangeNotified is true. UnregisterEvents must be called with the same callback to
 * undo both. Errors reach the page through MessageHandler as title/message pairs, gated by
 * ReportScannerError. Scanner idle state is pushed into IsScannerIdle, whose setter notifies
 * bindings and then calls the OnScannerStateChanged hook.
 */
using privaro.Constants;
using privaro.DomainUseCase;
using privaro.Models;
using privaro.Utility;
using privaro.Views;
using System;
using Xamarin.Forms;

namespace privaro.ViewModels
{
    public class BasePageViewModel: BaseViewModel
    {
        public delegate void ReconnectionCancelEventHandler();

        /// <summary>
        /// A public multicast delegate field, not an event, so code outside the class can also
        /// invoke or overwrite it; RegisterEvents appends to it and UnregisterEvents removes the
        /// same handler.
        /// </summary>
        public ReconnectionCancelEventHandler OnReconnectionCancelled;

        public event EventHandler<(string title, string message)> MessageHandler;

        /// <summary>
        /// Starts true, so the view reads idle until RegisterEvents pulls the current status.
        /// </summary>
        private bool _isScannerIdle = true;

        public bool IsScannerIdle
        {
            get => _isScannerIdle;
            set
            {
                _isScannerIdle = value;
                OnPropertyChanged(nameof(IsScannerIdle));
                // The subclass hook runs after the binding notification on every assignment,
                // including when the value is unchanged.
                OnScannerStateChanged(value);
            }
        }

        /// <summary>
        /// Read inside each error handler when a message arrives, so toggling it after
        /// RegisterEvents mutes or resumes error messages without resubscribing.
        /// </summary>
        public bool ReportScannerError = true;
        /// <summary>
        /// Read in both RegisterEvents and UnregisterEvents; set it before registering and keep it
        /// unchanged until unregistering, so the state-change subscription is added and removed as
        /// a pair.
        /// </summary>
        public bool IsScannerStateChangeNotified = true;

        private ScannerStatusUseCase _scannerStatusUseCase;
        private ScannerSessionUseCase _scannerSessionUseCase;

        public BasePageViewModel()
        {
            _scannerStatusUseCase = new ScannerStatusUseCase();
            _scannerSessionUseCase = new ScannerSessionUseCase();
        }

        public void RegisterEvents(ReconnectionCancelEventHandler onReconnectionCancelled)
        {
            this.OnReconnectionCancelled += onReconnectionCancelled;

            MessagingCenter.Subscribe<ScannerStatusUseCase, (string title, string message)>(this, "PowerSourceErrorOccured", (sender, powerDetails) =>
            {
                // The power notification is acknowledged whatever ReportScannerError says; only
                // the message to the page is suppressed.
                _scannerStatusUseCase.AcknowledgePowerValueNotification();
                if (ReportScannerError)
                    MessageHandler?.Invoke(this, (powerDetails.title, powerDetails.message));
            });

            MessagingCenter.Subscribe<ScannerStatusUseCase, ScannerErrorStatus>(this, "ScannerErrorOccured", (sender, storageError) =>
            {
                if (ReportScannerError)
                    MessageHandler?.Invoke(this, (storageError.Title, storageError.Message));
            });

            if (IsScannerStateChangeNotified)
            {
                // Seeds IsScannerIdle with the current status before subscribing, so the page
                // starts from the reported state rather than the default true.
                UpdateScannerIdleStatus(_scannerStatusUseCase.IsScannerIdle());
                MessagingCenter.Subscribe<ScannerStatusUseCase, bool>(this, "OnScannerStateChanged", (sender, isNewScannerStateIdle) =>
                {
                    LogUtils.Log("BasePageViewModel::StateChangeReceived :" + isNewScannerStateIdle.ToString());
                    UpdateScannerIdleStatus(isNewScannerStateIdle);
                });
            }

            // The sender type here is ReConnectionUIHandler and there is no payload; the callback
            // fans out to every handler added through RegisterEvents.
            MessagingCenter.Subscribe<ReConnectionUIHandler>(this, "ReconnectionCancelledMessage", (sender) =>
            {
                LogUtils.Log("BasePageViewModel::ReconnectionCancelledMessage Received");
                OnReconnectionCancelled?.Invoke();
            });
        }

        private void UpdateScannerIdleStatus(bool newScannerIdleStatus)
        {
            IsScannerIdle = newScannerIdleStatus;
        }
        protected virtual void OnScannerStateChanged(bool isScannerIdle) { }

        public void StartScannerConnectedSession()
        {
            // Passes ReConnectionUIHandler.GetInstance to the session use case;
            // ReConnectionUIHandler is also the sender type listened to for
            // ReconnectionCancelledMessage.
            _scannerSessionUseCase.StartScannerConnectedSession(ReConnectionUIHandler.GetInstance);
        }

        public void EndScannerConnectedSession()
        {
            _scannerSessionUseCase.EndScannerConnectedSession();
        }

        public Brimeto.Brasatec.Interfaces.Scanner.ScanState GetScanState()
        {
            return _scannerStatusUseCase.GetScanState();
        }

        public void UnregisterEvents(ReconnectionCancelEventHandler onReconnectionCancelled)
        {
            this.OnReconnectionCancelled -= onReconnectionCancelled;

            MessagingCenter.Unsubscribe<ScannerStatusUseCase, (string title, string message)>(this, "PowerSourceErrorOccured");

            MessagingCenter.Unsubscribe<ScannerStatusUseCase, ScannerErrorStatus>(this, "ScannerErrorOccured");
            MessagingCenter.Unsubscribe<ReConnectionUIHandler>(this, "ReconnectionCancelledMessage");

            if (IsScannerStateChangeNotified)
            {
                MessagingCenter.Unsubscribe<ScannerStatusUseCase, bool>(this, "OnScannerStateChanged");
            }
        }
    }
}
