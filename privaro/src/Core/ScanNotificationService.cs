/*
 * Mirrors scan progress into system notifications while the app is in the background on Android,
 * and lets notification actions pause, resume or stop the scan. Starting the service subscribes to
 * scan state changes, the app background event and two MessagingCenter messages from
 * INotificationManager. Ending it removes the same subscriptions. On each state change or move to
 * the background, it looks up a title and notification type for the scan state and sends them
 * through NotificationHandler, with the station number as detail.
 */
using System;
using System.Collections.Generic;
using Xamarin.Essentials;
using Xamarin.Forms;
using Brimeto.Brasatec.Interfaces.Scanner;
using privaro.Constants;
using privaro.DomainUseCase;
using privaro.Interfaces;
using privaro.Models;
using privaro.Resource;
using privaro.Utility;

namespace privaro.Core
{
    public class ScanNotificationService
    {
        private static object _sharedInstanceLock = new object();
        /// <summary>
        /// Volatile, so the double-checked read in SharedInstance sees a fully constructed
        /// instance.
        /// </summary>
        private static volatile ScanNotificationService _sharedInstance = null;

        private ScanNotificationService()
        {
        }

        public static ScanNotificationService SharedInstance
        {
            get
            {
                if (_sharedInstance == null)
                {
                    lock (_sharedInstanceLock)
                    {
                        if (_sharedInstance == null)
                        {
                            _sharedInstance = new ScanNotificationService();
                        }
                    }
                }
                return _sharedInstance;
            }
        }

        private bool _isServiceStarted;
        private object _serviceAccessLock = new object();
        /// <summary>
        /// All state queries and pause, resume and stop commands go through this one use-case
        /// instance.
        /// </summary>
        private ScanningUseCase _scanningUseCase = new ScanningUseCase();

        /// <summary>
        /// States missing from this table produce no notification. When a stop was requested, the
        /// Finished title is replaced at display time.
        /// </summary>
        private Dictionary<ScanState, ScanNotificationInfo> _scanStateNotificationInfo =
            new Dictionary<ScanState, ScanNotificationInfo>()
            {
                {ScanState.Finished, new ScanNotificationInfo(
                        AppResources.ScanFinishedStatus, Constant.NotificationType.Default)},

                {ScanState.Started, new ScanNotificationInfo(
                        AppResources.Initialising, Constant.NotificationType.Default)},

                {ScanState.Scanning, new ScanNotificationInfo(
                        AppResources.Scanning, Constant.NotificationType.ScanInProgress)},

                {ScanState.Paused, new ScanNotificationInfo(
                        AppResources.ScanPausedStatus, Constant.NotificationType.ScanPaused)},

                {ScanState.Pausing, new ScanNotificationInfo(
                        AppResources.ScanPausing, Constant.NotificationType.Default)},

                {ScanState.Resuming, new ScanNotificationInfo(
                        AppResources.ScanResuming, Constant.NotificationType.Default)},

                {ScanState.Stopping, new ScanNotificationInfo(
                        AppResources.ScanStopping, Constant.NotificationType.Default)},

                {ScanState.Capturing, new ScanNotificationInfo(
                        AppResources.CapturingImages, Constant.NotificationType.ScanInProgress)}

            };

        public void StartScanNotificationService()
        {
            // The unlocked check is a fast path. The same check under the lock keeps two callers
            // from both subscribing, which would duplicate every notification.
            if (!_isServiceStarted)
            {
                lock (_serviceAccessLock)
                {
                    if (!_isServiceStarted)
                    {
                        _isServiceStarted = true;

                        RegisterForScanMessages();
                    }
                }
            }
        }

        public void EndScanNotificationService()
        {
            lock (_serviceAccessLock)
            {
                if (_isServiceStarted)
                {
                    UnregisterFromScanMessages();
                    _isServiceStarted = false;
                    LogUtils.Log("ScanNotificationService::EndScanNotificationService Session Ended");
                }
            }
        }

        private void RegisterForScanMessages()
        {
            _scanningUseCase.OnScanningStateChanged += OnScanningStateChanged;
            App.IsInBackground += OnMoveBackground;

            MessagingCenter.Subscribe<INotificationManager>(this, "PauseResumeScanFromNotification",
                (sender) =>
                {
                    // The state read and the command both run on the main thread, so the command
                    // acts on the state just read.
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        ScanState? scanState = _scanningUseCase.GetActiveScanInfo()?.scanState;

                        // Toggles the scan: an active scan (scanning or capturing) is paused and a
                        // paused scan is resumed. Any other state, including no active scan, does
                        // nothing.
                        if (scanState == ScanState.Capturing || scanState == ScanState.Scanning)
                        {
                            _scanningUseCase.PauseScan();
                        }
                        else if (scanState == ScanState.Paused)
                        {
                            _scanningUseCase.ResumeScan();
                        }
                    });
                });

            MessagingCenter.Subscribe<INotificationManager>(this, "StopScanFromNotification",
                (sender) =>
                {
                    Device.BeginInvokeOnMainThread(() =>
                   {
                       ScanState? scanState = _scanningUseCase.GetActiveScanInfo()?.scanState;

                       // Stop is only issued for an active scan; a paused scan is left as it is.
                       if (scanState == ScanState.Capturing || scanState == ScanState.Scanning)
                       {
                           _scanningUseCase.StopScan();
                       }
                   });
                });
        }

        private void OnMoveBackground(object sender, EventArgs e)
        {
            // No active scan reads as Finished, which suppresses the notification. Otherwise the
            // current state is shown as the app leaves the foreground.
            ScanState scanState = _scanningUseCase.GetActiveScanInfo()?.scanState ?? ScanState.Finished;

            if (scanState != ScanState.Finished)
            {
                NotifyScanStateChangeIfNeeded(scanState);
            }
        }

        private void OnScanningStateChanged(object sender, ScanStateChangeEventArgs eventArgs)
        {
            NotifyScanStateChangeIfNeeded(eventArgs.State);
        }

        private void NotifyScanStateChangeIfNeeded(ScanState scanState)
        {
            // All three conditions must hold: the app is not in the foreground, notifications are
            // enabled (true by default), and the platform is Android.
            if (ShouldHandleScanStateChange())
            {
                HandleScanStateUpdate(scanState);
            }
        }

        private void HandleScanStateUpdate(ScanState scanState)
        {
            if (_scanStateNotificationInfo.ContainsKey(scanState))
            {
                var notificationInfo = _scanStateNotificationInfo[scanState];
                int stationId = GetProcessedStationId(scanState);

                // A finished scan that the user stopped gets the stopped title instead of the
                // finished one.
                if (scanState == ScanState.Finished && _scanningUseCase.HasScanStopRequested())
                {
                    notificationInfo.Title = AppResources.ScanStoppedStatus;
                }

                string detail = string.Empty;
                // The station detail is left out when the id is zero or negative.
                if (stationId > 0)
                {
                    detail = $"{AppResources.StationText} {stationId}";
                }

                NotificationHandler
                    .ShowNotification(notificationInfo.Title, detail, notificationInfo.NotificationType);
            }
        }

        private void UnregisterFromScanMessages()
        {
            _scanningUseCase.OnScanningStateChanged -= OnScanningStateChanged;
            App.IsInBackground -= OnMoveBackground;

            MessagingCenter.Unsubscribe<INotificationManager>(
                this, "PauseResumeScanFromNotification");

            MessagingCenter.Unsubscribe<INotificationManager>(
                this, "StopScanFromNotification");
        }

        private int GetProcessedStationId(ScanState scanState)
        {
            // With no active scan, the station defaults to 1.
            int scanId = _scanningUseCase.GetActiveScanInfo()?.scanId ?? 1;

            // On Finished, the active id is stepped back by one, but not below 1. Example: a
            // finished scan with scanId 3 reports station 2, and scanId 1 stays 1.
            if (scanState == ScanState.Finished && scanId > 1)
            {
                scanId--;
            }

            return scanId;
        }

        private bool ShouldHandleScanStateChange()
        {
            return !App.IsAppInForeground
                   && Preferences.Get("NotificationEnabled", true)
                   && Device.RuntimePlatform == Device.Android;
        }
    }
}
