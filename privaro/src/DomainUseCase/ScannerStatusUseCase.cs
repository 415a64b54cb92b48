using System;
using System.Collections.Generic;
using privaro.Constants;
using privaro.Core;
using privaro.EventArguments;
using privaro.Models;
using privaro.Repository;
using privaro.Resource;
using privaro.Utility;
using Brimeto.Brasatec;
using Brimeto.Brasatec.Interfaces.Power;
using Brimeto.Brasatec.Interfaces.Scanner;
using Xamarin.Forms;

namespace privaro.DomainUseCase
{
    /// <summary>
    /// Connects the shared scanner status repository to the app: relays power, error and state
    /// changes through MessagingCenter while in the foreground, or as local notifications
    /// otherwise.
    /// </summary>
    public class ScannerStatusUseCase
    {
        /// <summary>
        /// Enables listening to scanner status updates.
        /// </summary>
        public void EnableStatusReporting()
        {
            // The data source is registered before the handlers are attached. Calling this twice
            // attaches each handler twice, so every event would be reported twice.
            ScannerStatusRepo.SharedInstance.RegisterDataSource();
            ScannerStatusRepo.SharedInstance.OnPowerValueChanged += OnScannerPowerChanged;
            ScannerStatusRepo.SharedInstance.OnInternalErrorOccured += OnScannerInternalErrorOccured;
            ScannerStatusRepo.SharedInstance.OnScannerStateChange += OnScannerStateChanged;
        }

        /// <summary>
        /// Disables listening to scanner status updates.
        /// </summary>
        public void DisableStatusReporting()
        {
            // Each -= removes only one attached copy, so this must be paired with exactly one
            // EnableStatusReporting call.
            ScannerStatusRepo.SharedInstance.UnregisterDataSource();
            ScannerStatusRepo.SharedInstance.OnPowerValueChanged -= OnScannerPowerChanged;
            ScannerStatusRepo.SharedInstance.OnInternalErrorOccured -= OnScannerInternalErrorOccured;
            ScannerStatusRepo.SharedInstance.OnScannerStateChange -= OnScannerStateChanged;
        }

        /// <summary>
        /// Acknowledges the power status updates.
        /// </summary>
        public void AcknowledgePowerValueNotification()
        {
            ScannerStatusRepo.SharedInstance.UpdateCurrentBatteryStateAcknowledged();
        }

        /// <summary>
        /// Gets the recent errors that occured with the scanner.
        /// </summary>
        /// <returns>Errors occured with the scanner.</returns>
        public ScannerErrorStatus GetRecentError()
        {
            Exception exception = ScannerStatusRepo.SharedInstance.GetRecentException();

            // Null and MovementException give no status, so the caller gets null and nothing is
            // shown.
            var processableError = ShouldProcessException(exception);
            ScannerErrorStatus errorStatus = null;

            if (processableError)
            {
                // The error is paired with the current scan state, so one exception can map to
                // different messages depending on whether a scan is running.
                errorStatus = ScannerErrorRepo.SharedInstance.GetScannerErrorStatus(exception, ScannerStatusRepo.SharedInstance.GetCurrentScanState());
            }

            return errorStatus;
        }

        /// <summary>
        /// Checks if the scanner is in an idle state to allow the project loading to happen.
        /// </summary>
        /// <returns>Provides, if the scanner is in an idle state or not.</returns>
        public bool IsScannerIdle()
        {
            ScanState scannerState = ScannerStatusRepo.SharedInstance.GetCurrentScanState();
            return scannerState == ScanState.SCANNER_IDLE;
        }

        #region Private methods and callbacks

        /// <summary>
        /// The match is on the exact type. A subclass of MovementException still counts as
        /// processable.
        /// </summary>
        private List<Type> _invalidExceptions = new List<Type> { typeof(MovementException) };

        /// <summary>
        /// Provides the callback to event when an internal exception occured,
        /// obtains the error and displays to the user.
        /// </summary>
        /// <param name="internalException">Encountered internal exception that has occured.</param>
        private void OnScannerInternalErrorOccured(Exception internalException)
        {
            LogUtils.Log("ScannerStatusMonitor: OnScannerInternalErrorOccured : Exception Reported " + internalException);

            // Unlike GetRecentError, this path does not filter out MovementException.
            var scannerErroStatus = ScannerErrorRepo.SharedInstance.GetScannerErrorStatus(internalException, ScannerStatusRepo.SharedInstance.GetCurrentScanState());
            // An error is only reported when both title and message are non-empty; the
            // null-conditional also covers a null status.
            if (!string.IsNullOrEmpty(scannerErroStatus?.Title) && !string.IsNullOrEmpty(scannerErroStatus?.Message))
            {
                ReportError("ScannerErrorOccured", scannerErroStatus);
            }
        }

        /// <summary>
        /// Handles the callback when the scanner power value has changed,
        /// displays user acknowledgment, if any power issues occur.
        /// </summary>
        /// <param name="powerSourceValues">Power source status values.</param>
        private void OnScannerPowerChanged(PowerSourceValues powerSourceValues)
        {
            // Only LOW and CRITICAL produce a warning, and every change event re-sends it, so
            // repeated level changes repeat the warning.
            if (powerSourceValues.BatteryState == BatteryState.CRITICAL || powerSourceValues.BatteryState == BatteryState.LOW)
            {
                ReportPowerUpdate(AppResources.ScannerBatteryWarning, GetPowerWarningMessage(powerSourceValues.BatteryState, powerSourceValues.Level));
            }
        }

        /// <summary>
        /// Handles the callback when the scanner state has changed, from scanning to idle mode.
        /// </summary>
        /// <param name="scanState">Informs the change in state from scanning to idle.</param>
        private void OnScannerStateChanged(ScanState scanState)
        {
            // Subscribers get only a bool, true when the new state is SCANNER_IDLE, not the state
            // itself.
            MessagingCenter.Send(this, "OnScannerStateChanged", scanState == ScanState.SCANNER_IDLE);
        }

        /// <summary>
        /// Gets the Power warning message to indicate on change in the scanner battery level.
        /// </summary>
        /// <param name="batteryState">Current battery state of the scanner laser.</param>
        /// <param name="batteryLevel">Current battery level of the scanner's laser.</param>
        /// <returns>Returns the warning message based on the batteryLevel.</returns>
        private string GetPowerWarningMessage(BatteryState batteryState, int batteryLevel)
        {
            string warningMessage = batteryState == BatteryState.CRITICAL
                                    ? AppResources.CriticalBatteryMessage
                                    : AppResources.LowBatteryMessage;

            // For example, LOW at level 15 gives the low battery message followed by " 15% " and
            // the remaining-percentage text.
            warningMessage += " " + batteryLevel.ToString() + "% " + AppResources.PercentageRemaining;

            return warningMessage;
        }

        /// <summary>
        /// Provides the error scenario indentification.
        /// </summary>
        /// <param name="errorEventName">Error notification event name to be sent through messenger.</param>
        /// <param name="scannerErrorStatus">Scanner error informations.</param>
        private void ReportError(string errorEventName, ScannerErrorStatus scannerErrorStatus)
        {
            // In the foreground the UI shows the error. In the background a system notification is
            // raised instead.
            if (App.IsAppInForeground)
            {
                MessagingCenter.Send(this, errorEventName, scannerErrorStatus);
            }
            else
            {
                bool displayStatus = NotificationHandler.ShowNotification(scannerErrorStatus.Title, scannerErrorStatus.Message, scannerErrorStatus.IsScannerWarning ? Constant.NotificationType.Scanner_Warning : Constant.NotificationType.Scanner_Error);
                if (displayStatus)
                {
                    // A shown background notification marks the battery state as acknowledged,
                    // even though this is an error notification and not a power one.
                    AcknowledgePowerValueNotification();
                }
            }
            // The analytics event is sent in both cases, fire-and-forget, so it does not block or
            // throw here.
            LorbeVioUseCase.SendAnalyticsEvent(TELVITROErrorEvent.CreateEvent("REPORT_ERROR", scannerErrorStatus.Title, scannerErrorStatus.Message));
        }

        /// <summary>
        /// Provides the Power Warning notification information.
        /// </summary>
        /// <param name="title">Title of the power warning notification.</param>
        /// <param name="message">Message to be indicated through the notification.</param>
        private void ReportPowerUpdate(string title, string message)
        {
            if (App.IsAppInForeground)
            {
                // The payload is a value tuple (title, message), so subscribers must use that
                // exact type to receive it.
                MessagingCenter.Send(this, "PowerSourceErrorOccured", (title, message));
            }
            else
            {
                //Invoke Notification from here.
                NotificationHandler.ShowNotification(title, message, Constant.NotificationType.Default);
            }
        }

        /// <summary>
        /// Fetches the current scanner scan state.
        /// </summary>
        /// <returns>Current scanner's scan state.</returns>
        public ScanState GetScanState()
        {
            return ScannerStatusRepo.SharedInstance.GetCurrentScanState();
        }

        /// <summary>
        /// Validates if to process the exception to notify user or not.
        /// </summary>
        /// <param name="exception">Exceptionated by the scanner.</param>
        /// <returns>Indicates if to notify the user about the exception or not.</returns>
        private bool ShouldProcessException(Exception exception)
        {
            // A null exception means nothing is reported.
            if (exception != null && !_invalidExceptions.Contains(exception.GetType()))
            {
                return true;
            }
            return false;
        }

        #endregion
    }
}
