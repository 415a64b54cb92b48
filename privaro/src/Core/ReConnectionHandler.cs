/*
 * Keeps the device on a chosen Wi-Fi network while reconnection is active. Activation stores the
 * network and subscribes to Wi-Fi change, connection-result, sensor connection and app
 * foreground/background events. A Wi-Fi change or a lost sensor connection starts a request. The
 * request finishes at once if the SSID already matches, reports Wi-Fi disabled if it is off, or
 * else asks the repository to connect. A failed result schedules a retry after 40 seconds, then
 * after 60 seconds, and a third failure gives up. An in-progress flag, a retry index and a
 * replaceable cancellation token are the shared state these callbacks coordinate on.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms;
using privaro.Constants;
using privaro.Repository;
using privaro.EventArguments;
using privaro.Interfaces;
using privaro.Utility;

namespace privaro.Core
{
    /// <summary>
    /// Target network name and password, held by value. The handler stores it as a nullable, so
    /// with no network set the repository receives a null SSID and password.
    /// </summary>
    public struct WiFiNetworkInfo
    {
        public readonly string networkSSID;
        public readonly string networkPass;

        public WiFiNetworkInfo(string ssid, string pass)
        {
            networkSSID = ssid;
            networkPass = pass;
        }
    }

    public sealed class ReConnectionHandler
    {
        private static readonly Lazy<ReConnectionHandler> lazyReconnectionHandler =
            new Lazy<ReConnectionHandler>(() => new ReConnectionHandler());

        public static ReConnectionHandler GetInstance => lazyReconnectionHandler.Value;

        /// <summary>
        /// Serializes registering, unregistering and the foreground/background handlers, so event
        /// subscriptions are not added or removed twice at the same time.
        /// </summary>
        private static object _sharedLock = new object();

        /// <summary>
        /// Replaced before every retry timer. The timer reads this field when it fires, so a cancel
        /// issued after scheduling stops the pending retry.
        /// </summary>
        private CancellationTokenSource _cancellation;
        private bool _isRegistered;
        /// <summary>
        /// True from the start of a request until it succeeds, gives up or finds Wi-Fi off. While
        /// it is set, Wi-Fi change events do not start another request.
        /// </summary>
        private volatile bool _isConnectionRequestInProgress;
        private volatile int _retryIndex;
        /// <summary>
        /// Retry delays in seconds, indexed by _retryIndex. Their count also sets the retry limit,
        /// so two retries follow the first attempt.
        /// </summary>
        private readonly int[] _backoffTime = { 40, 60 };
        /// <summary>
        /// Milliseconds to wait after a successful Wi-Fi connection before reporting success.
        /// </summary>
        private readonly int _tpsdkStatusUpdateDelay = 7000;
        private WiFiNetworkInfo? _wiFiNetworkInfo;
        private IReconnectionMessageHandler _messageHandler;
        /// <summary>
        /// Seconds to wait before the next connect call. It is used once and then reset to zero.
        /// </summary>
        private int _preReconnectionDelay;

        private ReConnectionHandler()
        {
            _cancellation = new CancellationTokenSource();
        }

        /// <summary>
        /// Example: after two scheduled retries, _retryIndex is 2, which equals the array length,
        /// so the next failure stops retrying.
        /// </summary>
        private bool _isRetryLimitReached => _retryIndex >= _backoffTime.Length;

        public bool IsWifiReconnectionActive { get; private set; }

        public void ActivateWiFiReconnection(WiFiNetworkInfo wiFiNetworkInfo, IReconnectionMessageHandler reconnectionMessageHandler)
        {
            // The network is replaced even when reconnection is already active. A second call
            // therefore changes the target but keeps the first message handler and the existing
            // subscriptions.
            _wiFiNetworkInfo = wiFiNetworkInfo;

            if (!IsWifiReconnectionActive)
            {
                IsWifiReconnectionActive = true;
                _messageHandler = reconnectionMessageHandler;
                RegisterReconnectionHandlers();
                LogUtils.Log("ReConnectionHandler::ActivateWiFiReconnection ReconnectionHandler Activated");
            }
        }

        public void DeactivateWiFiReconnection()
        {
            if (IsWifiReconnectionActive)
            {
                // Cancelling before unsubscribing keeps a pending retry timer from issuing another
                // connect request after deactivation.
                CancelReconnection();
                UnRegisterReconnectionHandlers();
                IsWifiReconnectionActive = false;
                _messageHandler = null;
                LogUtils.Log("ReConnectionHandler::DeactivateWiFiReconnection ReconnectionHandler Deactivated");
            }
        }

        /// <summary>
        /// Applies only to the next request that actually needs to connect. Zero or a negative
        /// value means connect immediately.
        /// </summary>
        public void ConfigurePreReconnectionDelay(int noOfSeconds)
        {
            _preReconnectionDelay = noOfSeconds;
        }

        private void RegisterReconnectionHandlers()
        {
            lock (_sharedLock)
            {
                // _isRegistered prevents double subscription, which would make every event run the
                // handlers twice.
                if (!_isRegistered)
                {
                    SubscribeNetworkConnectionChange();
                    App.IsInBackground += IsSleeping;
                    App.IsInForeground += IsResuming;
                    _isRegistered = true;
                }
            }
        }

        private void UnRegisterReconnectionHandlers()
        {
            lock (_sharedLock)
            {
                if (_isRegistered)
                {
                    UnsubscribeNetworkConnectionChange();
                    App.IsInBackground -= IsSleeping;
                    App.IsInForeground -= IsResuming;
                    _isRegistered = false;
                }
            }
        }

        private void SubscribeNetworkConnectionChange()
        {
            WiFiConnectionRepo
                .SharedInstance
                .RegisterForConnectionChangeUpdates(OnWiFiNetworkChanged);

            WiFiConnectionRepo.SharedInstance.ConnectionRequestStatusCallback += OnConnectionResponseReceived;
            SensorController.Instance.ConnectionStateChanged += ConnectionStateChanged;
        }

        private void UnsubscribeNetworkConnectionChange()
        {
            WiFiConnectionRepo.SharedInstance.ConnectionRequestStatusCallback -= OnConnectionResponseReceived;

            WiFiConnectionRepo
                .SharedInstance
                .UnRegisterFromConnectionChangeUpdates(OnWiFiNetworkChanged);

            SensorController.Instance.ConnectionStateChanged -= ConnectionStateChanged;
        }

        private void ConnectionStateChanged(object sender,
                                            Brimeto.Brasatec.Connection.ConnectionState connectionState)
        {
            // A lost scanner connection is treated like a Wi-Fi change with an empty SSID, so the
            // same request path checks the network and reconnects if needed. Other states are
            // ignored.
            if (connectionState == Brimeto.Brasatec.Connection.ConnectionState.ConnectionLost)
            {
                OnWiFiNetworkChanged(null,
                    new ConnectionChangeEventArgs(string.Empty));
            }
        }

        private void CancelReconnection()
        {
            // Also resets the in-progress flag and the retry count, so the next event starts a
            // fresh request with the full retry budget.
            _cancellation?.Cancel();
            _isConnectionRequestInProgress = false;
            _retryIndex = 0;
            LogUtils.Log($"ReConnectionHandler::CancelReconnection Called Cancellation Token Status:{_cancellation.IsCancellationRequested}");
        }

        private void OnWiFiNetworkChanged(object sender, ConnectionChangeEventArgs e)
        {
            LogUtils.Log($"ReConnectionHandler::OnWiFiNetworkChanged ConnectionRequestInProgress {_isConnectionRequestInProgress} SSID:{e?.Ssid}");

            if (!_isConnectionRequestInProgress)
            {
                LogUtils.Log("ReConnectionHandler::OnWiFiNetworkChanged Going to Invoke RequestReconnectionIfNeeded");
                RequestReconnectionIfNeeded();
            }
        }

        private void RequestReconnectionIfNeeded()
        {
            LogUtils.Log("ReConnectionHandler::RequestReconnectionIfNeeded Invoked");
            // Set before any check, so events that arrive meanwhile are dropped by
            // OnWiFiNetworkChanged. The connecting branch leaves it set until a connection result
            // arrives.
            _isConnectionRequestInProgress = true;

            if (ValidateCurrentSSID())
            {
                LogUtils.Log("ReConnectionHandler::RequestReconnectionIfNeeded Valid SSID.");
                // Already on the target SSID, so there is nothing to connect and the request
                // finishes at once.
                OnReconnectionSucceeded();
            }
            else if (!WiFiConnectionRepo.SharedInstance.IsWiFiEnabled())
            {
                LogUtils.Log("ReConnectionHandler::RequestReconnectionIfNeeded WiFi Not Enabled");
                // Cleared here because no connect call was made, so no result will arrive to clear
                // it, and the next Wi-Fi change can start a new request.
                _isConnectionRequestInProgress = false;
                SendStatus(Constant.ReconnectionMessageType.WiFiNotEnabled);
            }
            else
            {
                SendStatus(Constant.ReconnectionMessageType.Reconnecting);

                // This attempt uses up the configured delay, so later retries connect without it.
                if (IsPreReconnectionDelayConfigured())
                {
                    ConnectToWiFiNetworkWithPreReconnectionDelay();
                }
                else
                {
                    LogUtils.Log("ReConnectionHandler::RequestReconnectionIfNeeded ConnectToWiFiNetwork called");
                    WiFiConnectionRepo
                        .SharedInstance
                        .ConnectToWiFiNetwork(_wiFiNetworkInfo?.networkSSID, _wiFiNetworkInfo?.networkPass);
                }
            }
        }

        /// <summary>
        /// This is async void because it is an event callback. Its outcomes are reported only
        /// through SendStatus.
        /// </summary>
        private async void OnConnectionResponseReceived(bool isConnected)
        {
            LogUtils.Log($"ReConnectionHandler::OnConnectionResponseReceived Connection Status: {isConnected}");

            if (isConnected)
            {
                // Success is reported only after this wait. The log then shows the sensor
                // connection state at that moment.
                await Task.Delay(_tpsdkStatusUpdateDelay);
                LogUtils.Log($"ReConnectionHandler::OnConnectionResponseReceived TPSDK ConnectionStatus: {SensorController.Instance.Sensor?.ConnectionState}");
                OnReconnectionSucceeded();
            }
            else if (_isRetryLimitReached)
            {
                LogUtils.Log("ReConnectionHandler::OnConnectionResponseReceived RetryLimitReached");
                CancelReconnection();
                SendStatus(Constant.ReconnectionMessageType.RetryLimitExceeded);
            }
            else
            {
                LogUtils.Log($"ReConnectionHandler::OnConnectionResponseReceived Starting Request with Delay({_backoffTime[_retryIndex]}) seconds");
                // A fresh token for this retry, since the previous one may already have been
                // cancelled by an earlier CancelReconnection.
                Interlocked.Exchange(ref _cancellation, new CancellationTokenSource());
                Device.StartTimer(
                    TimeSpan.FromSeconds(_backoffTime[_retryIndex]),
                    () =>
                    {
                        LogUtils.Log($"ReConnectionHandler::OnConnectionResponseReceived Timer triggered :: Cancellation Status:{_cancellation.IsCancellationRequested}");
                        // Returning false makes the timer fire only once. The index rises only
                        // when the retry really runs. Example: the first failure waits 40 s and
                        // raises the index to 1, the second waits 60 s and raises it to 2, and the
                        // third failure hits the limit.
                        if (!_cancellation.IsCancellationRequested)
                        {
                            _retryIndex++;
                            LogUtils.Log("ReConnectionHandler::OnConnectionResponseReceived Going to Invoke RequestReconnectionIfNeeded from timer");
                            RequestReconnectionIfNeeded();
                        }
                        return false;
                    }
                );
            }
        }

        private void OnReconnectionSucceeded()
        {
            // Shared state is reset before Finished is sent, so a handler reacting to the message
            // sees no request in progress.
            CancelReconnection();
            SendStatus(Constant.ReconnectionMessageType.Finished);
        }

        private void SendStatus(Constant.ReconnectionMessageType reconnectionMsgType)
        {
            // Does nothing after deactivation, when the handler is null.
            _messageHandler?.HandleReconnectionMessage(reconnectionMsgType);
        }

        private bool ValidateCurrentSSID()
        {
            var currentSSID = WiFiConnectionRepo.SharedInstance.GetCurrentWiFiSSID();
            return AppUtils.IsSSIDMatching(currentSSID, _wiFiNetworkInfo?.networkSSID);
        }

        /// <summary>
        /// On return to the foreground, restores the subscriptions that IsSleeping dropped. It
        /// starts a request directly on iOS or when the scanner is not connected, without checking
        /// the in-progress flag.
        /// </summary>
        private void IsResuming(object sender, EventArgs e)
        {
            lock (_sharedLock)
            {
                if (IsWifiReconnectionActive)
                {
                    SubscribeNetworkConnectionChange();

                    bool scannerDisconnectedOrRunningOEOniOS = (Device.RuntimePlatform == "iOS" || !SensorController.Instance.IsConnectedToScanner);

                    if (scannerDisconnectedOrRunningOEOniOS)
                    {
                        RequestReconnectionIfNeeded();
                    }
                }
            }
        }

        private void IsSleeping(object sender, EventArgs e)
        {
            lock (_sharedLock)
            {
                if (IsWifiReconnectionActive)
                {
                    // Only the network and sensor subscriptions are dropped. _isRegistered stays
                    // true, so the foreground/background handlers stay attached for IsResuming.
                    UnsubscribeNetworkConnectionChange();
                    SendStatus(Constant.ReconnectionMessageType.Suspended);
                }
            }
        }

        private bool IsPreReconnectionDelayConfigured()
        {
            return _preReconnectionDelay > 0;
        }

        private void ConnectToWiFiNetworkWithPreReconnectionDelay()
        {
            LogUtils.Log($"ReConnectionHandler::RequestReconnectionIfNeeded with pre-reconnection delay : {_preReconnectionDelay}");

            // One-shot timer: returning false stops it after its single connect call.
            Device.StartTimer(
                TimeSpan.FromSeconds(_preReconnectionDelay),
                () =>
                {
                    LogUtils.Log("ReConnectionHandler::RequestReconnectionIfNeeded ConnectToWiFiNetwork called after pre-reconnection delay");
                    WiFiConnectionRepo
                        .SharedInstance
                        .ConnectToWiFiNetwork(_wiFiNetworkInfo?.networkSSID, _wiFiNetworkInfo?.networkPass);
                    return false;
                });

            // Reset right after scheduling rather than when the timer fires, so the delay applies
            // to exactly one attempt.
            _preReconnectionDelay = 0;
        }
    }
}
