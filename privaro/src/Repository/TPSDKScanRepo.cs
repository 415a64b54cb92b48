/*
 * Wraps a connected sensor's scanner interface in a lazily created process-wide singleton. It
 * relays the scanner's progress, file and state events both as .NET events and as MessagingCenter
 * messages keyed by strings such as "ScannerProgress" and "ScannerStart". RegisterScanEvents must
 * run once a sensor is connected to bind the scanner and vision interfaces; until then stop,
 * suspend and resume do nothing, and StartScan reports a failure. An "UNLOAD" message from the
 * connection repository triggers UnregisterScanEvents, which drops every handler and interface so
 * the next registration starts fresh. Failures from scan operations are sent as status-false
 * messages on the same keys that successful state changes use.
 */
using System;
using System.Linq;
using privaro.EventArguments;
using privaro.Core;
using privaro.Models;
using privaro.Resource;
using privaro.Utility;
using Brimeto.Brasatec;
using Brimeto.Brasatec.Interfaces.Scanner;
using Brimeto.Brasatec.Interfaces.Utilities.Time;
using Brimeto.Brasatec.Interfaces.Vision;
using Brimeto.Brasatec.Interfaces.Vision.Camera;
using Brimeto.Brasatec.Interfaces.Vision.Calibration;
using Xamarin.Forms;
using static privaro.Core.SensorController;
using Brimeto.Brasatec.Connection;

namespace privaro.Repository
{
    /// <summary>
    /// Only one instance exists, reached through SharedInstance; the private constructor blocks any
    /// other construction.
    /// </summary>
    public class TPSDKScanRepo : IScanRepo
    {
        public event EventHandler<ScanProgressEventArgs> ScanProgress;
        /// <summary>
        /// Explicit implementation, so only callers holding an IScanRepo reference can subscribe;
        /// handlers go to the private ScanFile event below.
        /// </summary>
        event EventHandler<ScanFileEventArgs> IScanRepo.ScanFile
        {
            add { ScanFile += value; }
            remove { ScanFile -= value; }
        }
        /// <summary>
        /// Raised only from BrasatecScannerOnScanFileInternal, which forwards the scanner's own
        /// file event unchanged.
        /// </summary>
        private event EventHandler<ScanFileEventArgs> ScanFile;
        public event EventHandler<ScanStateChangeEventArgs> ScanStateChanged;
        private static object _sharedInstanceLock = new object();
        /// <summary>
        /// Volatile so that the unlocked first check in SharedInstance cannot see a reference to an
        /// instance that is not yet fully constructed.
        /// </summary>
        private static volatile TPSDKScanRepo _sharedInstance = null;

        private IBrasatecScanner _brasatecScanner = null;
        private ISensor _sensor = null;
        private IBrasatecVision _brasatecVision = null;
        private ICamera _camera = null;

        /// <summary>
        /// Both callbacks are set in RegisterScanEvents and cleared in UnregisterScanEvents, so
        /// they are null whenever the repository is not registered.
        /// </summary>
        private AsyncCallback _scanOperationCallBack;
        private AsyncCallback _scanStartOperationCallBack;

        /// <summary>
        /// Holds the last state seen by the state-change handler; it stays at the enum's default
        /// until the first state event arrives.
        /// </summary>
        private ScanState _previousScanState;
        private String _scanSessionId = string.Empty;
        /// <summary>
        /// Guards RegisterScanEvents and UnregisterScanEvents so that repeated calls neither
        /// subscribe twice nor unsubscribe twice.
        /// </summary>
        bool _isRegistered = false;

        private TPSDKScanRepo()
        {
        }

        public static TPSDKScanRepo SharedInstance
        {
            get
            {
                /*
                 * Since this is being run pretty much on the main thread. Don't need to lock it every time.
                 * Instead do a quick check to verify not already locked.
                 */
                if (null == _sharedInstance)
                {
                    // The second null check inside the lock stops two threads that both passed the
                    // first check from each creating an instance.
                    lock (_sharedInstanceLock)
                    {
                        /*
                         * Double check to ensure that we are not locked.
                         */
                        if (null == _sharedInstance)
                        {
                            /*
                             * Do the initialization
                             */
                            _sharedInstance = new TPSDKScanRepo();
                        }
                    }
                }
                return _sharedInstance;
            }
        }

        public void RegisterScanEvents()
        {
            if (false == _isRegistered)
            {

                // The sensor is read once, here; if it is missing or not connected, the interfaces
                // stay null, but registration is still marked done, so binding is not retried
                // until UnregisterScanEvents runs.
                _sensor = SensorController.Instance.Sensor;
                if ((_sensor != null) && (_sensor.ConnectionState == ConnectionState.Connected))
                {
                    _brasatecVision = _sensor.GetInterface<IBrasatecVision>();
                    _camera = _brasatecVision.GetCamera(CameraInformation.Default);
                    _brasatecScanner = _sensor.GetInterface<IBrasatecScanner>();
                    _brasatecScanner.ScanProgress += BrasatecScannerOnScanProgressInternal;
                    _brasatecScanner.ScanFile += BrasatecScannerOnScanFileInternal;
                    _brasatecScanner.ScanStateChanged += BrasatecScannerOnScanStateChangedInternal;
                }

                // Stored as fields so the same delegate instances are passed to every Begin call.
                _scanOperationCallBack = ScanStateHandler;
                _scanStartOperationCallBack = StartScanHandler;

                /*
                 * Register to Unload Event from the connection service so that we can unregister the events when we disconenct and connect again, 
                 * avoiding duplicated operations
                 */
                MessagingCenter.Subscribe<TPSDKConnectionRepo, string>(this, "UNLOAD", (sender, arg) =>
                {
                    // Tearing down on "UNLOAD" means a later reconnect and RegisterScanEvents bind
                    // to the new sensor's scanner, not the old one.
                    UnregisterScanEvents();
                });

                _isRegistered = true;
            }
        }

        public void UnregisterScanEvents()
        {
            if (true == _isRegistered)
            {
                if (_brasatecScanner != null)
                {
                    _brasatecScanner.ScanProgress -= BrasatecScannerOnScanProgressInternal;
                    _brasatecScanner.ScanFile -= BrasatecScannerOnScanFileInternal;
                    _brasatecScanner.ScanStateChanged -= BrasatecScannerOnScanStateChangedInternal;
                }

                // The references are dropped after the handlers are removed, because removal needs
                // the scanner reference.
                _sensor = null;
                _scanOperationCallBack = null;
                _scanStartOperationCallBack = null;

                _brasatecVision = null;
                _camera = null;
                _brasatecScanner = null;

                /*
                 * Clear this because, else when we connect again we would subscribe twice to the event
                 * Duplicating all the actions
                 */
                MessagingCenter.Unsubscribe<TPSDKConnectionRepo, string>(this, "UNLOAD");
                // Reset last, so a later RegisterScanEvents call performs the full binding again.
                _isRegistered = false;
            }
        }

        private void BrasatecScannerOnScanProgressInternal(object sender, ScanProgressEventArgs scanProgressEventArgs)
        {
            // Raw subscribers get the event first; the MessagingCenter message follows with
            // derived values.
            ScanProgress?.Invoke(sender, scanProgressEventArgs);

            // PercentageDone is a fraction, so 0.4567 becomes 45.67 and truncates to 45; the
            // remaining time comes from a fresh scanner estimate on each progress event.
            ScannerProgressStatus pstatus = new ScannerProgressStatus
            {
                scanProgressPercent = Math.Truncate(100.0 * scanProgressEventArgs.PercentageDone),
                remainingScanTime = EstimateRemainingTime()
            };
            MessagingCenter.Send<TPSDKScanRepo, ScannerProgressStatus>(this, "ScannerProgress", pstatus);
        }

        private void BrasatecScannerOnScanFileInternal(object sender, ScanFileEventArgs e)
        {
            ScanFile?.Invoke(sender, e);
        }

        private void BrasatecScannerOnScanStateChangedInternal(object sender, ScanStateChangeEventArgs scanStateChangeEventArgs)
        {
            ScanStateChanged?.Invoke(sender, scanStateChangeEventArgs);
            LogUtils.Log("BrasatecScanner State" + scanStateChangeEventArgs.State.ToString());

            // Each handled state is mapped to one MessagingCenter key with status true.
            switch (scanStateChangeEventArgs.State)
            {
                case ScanState.Idle:
                    
                    MessagingCenter.Send<TPSDKScanRepo, ScannerEventStatus>(this, "ScannerInitializing", new ScannerEventStatus { status = true, message = string.Empty });
     
                    break;
                case ScanState.Pausing:
                    MessagingCenter.Send<TPSDKScanRepo, ScannerEventStatus>(this, "ScanPause", new ScannerEventStatus { status = true, message = string.Empty });
                    break;
                case ScanState.Scanning:
                    // Scanning that directly follows Pausing is reported as a resume; any other
                    // earlier state, such as Idle, is reported as a start.
                    if (_previousScanState == ScanState.Pausing)
                    {
                        MessagingCenter.Send<TPSDKScanRepo, ScannerEventStatus>(this, "ScannerResume", new ScannerEventStatus { status = true, message = string.Empty });
     
                    }
                    else
                    {
                        MessagingCenter.Send<TPSDKScanRepo, ScannerEventStatus>(this, "ScannerStart", new ScannerEventStatus { status = true, message = string.Empty });
                    }
                    break;
                case ScanState.PostProcessing:
                    MessagingCenter.Send<TPSDKScanRepo, ScannerEventStatus>(this, "ScannerPostProcessing", new ScannerEventStatus { status = true, message = string.Empty });
     
                    break;
                case ScanState.Stopping:

                    MessagingCenter.Send<TPSDKScanRepo, ScannerEventStatus>(this, "ScannerStop", new ScannerEventStatus { status = true, message = string.Empty });
     
                    break;
                // Unlisted states send nothing, but they are still recorded below, so a Pausing
                // state followed by an unlisted state and then Scanning reports a start, not a
                // resume.
                default:
                    /*
                     * do nothing
                     */
                    break;
            }

            // Recorded after the switch so that the Scanning case above compares against the state
            // before this one.
            _previousScanState = scanStateChangeEventArgs.State;
        }

        public ScanState GetPreviousScanState()
        {
            return _previousScanState;
        }

        public ScanStateInfo GetCurrentScanStateInfo()
        {
            ScanStateInfo ssInfo = null;

            // Returns null when no scanner is connected, when the scanner field is null, or when
            // its manager is not internal storage.
            if (SensorController.Instance.IsConnectedToScanner == true)
            {
                // The scanner field may still be null if RegisterScanEvents ran before a sensor
                // connected; the manager is then null and no state info is returned.
                IManagementInternalStorage IInternalMgr = _brasatecScanner?.CreateScanParameter()?.Manager as IManagementInternalStorage;
                if (IInternalMgr != null)
                {
                    // NextScanId is read from the manager of a newly created scan parameter, so it
                    // reflects the scanner's settings at the time of this call.
                    ssInfo = new ScanStateInfo(_brasatecScanner?.ScanningState ?? default(ScanState), IInternalMgr.InstrumentFileFolder, IInternalMgr.NextScanId);
                    LogUtils.Log(string.Format("TPSDKScanRepo::GetCurrentScanStateInfo: ScanState:{0} ProjectName: {1} ScanId: {2}", _brasatecScanner?.ScanningState ?? default(ScanState),
                                                                                                                                    IInternalMgr.InstrumentFileFolder, IInternalMgr.NextScanId));
                }

            }

            return ssInfo;
        }

        public void BeginRemoteScanUpdates()
        {
            /*
             * Send the current scan state in the app so that the main page gets updated
             */

            if (_brasatecScanner != null)
            {
                // Replays the current state through the normal handler with a null sender, so
                // subscribers and MessagingCenter listeners get the same messages as a real
                // change; this also overwrites the previous state.
                BrasatecScannerOnScanStateChangedInternal(null, new ScanStateChangeEventArgs(_brasatecScanner.ScanningState));
            }
            else
            {
                LogUtils.Log("TPSDKScanRepo BeginRemoteScanUpdates failed BRASATECScanner is null");
            }
        }

        public TimeSpan EstimateRemainingTime()
        {
            // A zero TimeSpan is returned whenever the scanner is missing or the sensor is not
            // connected.
            TimeSpan remainingTime = new TimeSpan();

            /*
             * When we are scanning, the controller will be disconnected and reconnected when we land back on main page. 
             * Hence the scanner object will also get reinitialized with new values
             * We need to return valid values even when the controller is disconnected from the phone.
             */
            if ((_brasatecScanner != null) && (_sensor?.ConnectionState == Brimeto.Brasatec.Connection.ConnectionState.Connected))
            {
                // Each call creates a new scan parameter and asks it for a fresh estimate; the
                // value is not cached.
                ITimeEstimate timeEstimate = _brasatecScanner.CreateScanParameter().EstimateScan().TimeEstimate;
                remainingTime = timeEstimate.TimeRemaining;
            }
            
            return remainingTime;
        }

        public void StartScan(string projectName)
        {
            try
            {
                IScanParameter scanParam = _brasatecScanner?.CreateScanParameter();
                // The same parameter object is passed in, so the project folder saved on it is the
                // one the scan starts with.
                if (SetActiveProject(projectName, scanParam) == true)
                {
                    _brasatecScanner?.BeginStartScan(scanParam, _scanStartOperationCallBack, null);
                }
                else
                {
                    // Thrown inside the try so that the catch turns it into a "ScannerStart"
                    // failure message; a connected scanner that rejects the project is reported as
                    // busy.
                    throw SensorController.Instance.IsConnectedToScanner == false ? new NotConnectedException() : (Exception)new SensorBusyException();
                }
            }
            catch(Exception ex)
            {
                // The outcome of a successful start arrives through StartScanHandler and the
                // state-change events, not from this method.
                HandleScanOperationException(ex, "ScannerStart", GetScanOperationFailureMessage(AppResources.ScanStarting));
            }
            /*
             * StartScanHandler will be notified
             */
        }

        public bool SetActiveProject(string projectName, IScanParameter scanParam = null)
        {
            bool isValid = false;
            try
            {
                // When the caller passes no parameter, a new one is created from the scanner; with
                // no scanner this stays null and the method returns false.
                IScanParameter scanParamLocal = scanParam ?? _brasatecScanner?.CreateScanParameter(); /*Fetch internal Scan Parameter*/

                /*Update the Scan Manager with the selected project*/
                IManagementInternalStorage scanMgr = scanParamLocal?.CreateScanManager(ScanManageType.Internal) as IManagementInternalStorage;
                // A null or empty project name always yields false, even with a valid manager.
                if ((scanMgr != null) && (string.IsNullOrEmpty(projectName) == false))
                {
                    // The parameter is saved only when the folder changes; an unchanged project is
                    // still reported as valid without saving.
                    if (projectName.Equals(scanMgr.InstrumentFileFolder) == false)
                    {
                        scanMgr.InstrumentFileFolder = projectName;
                        scanParamLocal.Manager = scanMgr;
                        scanParamLocal.SaveParameter();
                    }

                    isValid = true;
                }
            }
            catch(Exception exception)
            {
                // Any exception is logged and swallowed, so callers see only a false result.
                LogUtils.Log("TPSDKScanRepo::SetActiveProject: Exception while setting the active project :" + exception?.ToString());
            }

            return isValid;
        }

        private void StartScanHandler(IAsyncResult asyncResult)
        {
            try
            {
                // EndStartScan surfaces any failure of the asynchronous start as an exception
                // here, which is reported with the generic error text.
                _brasatecScanner?.EndStartScan(asyncResult);
                /*
                 * Done sending the response to the UX handler.
                 */
            }
            catch (Exception exception)
            {
                string logMsg = "StartScanHandler Exception:" + exception?.ToString();
                LogUtils.Log(logMsg);

                HandleScanOperationException(exception, "ScannerStart", AppResources.GenericError);
            }
        }

        private void HandleScanOperationException(Exception exception, string operationString, string message)
        {
            // Warning-class errors send no message at all, and common scanner errors send status
            // false with an empty message, so only other errors carry the given text.
            if (ScannerErrorRepo.SharedInstance.IsScannerWarningError(exception) == false)
            {
                /*
                 * For warning messages, we do not need to show any error.
                 */
                bool isCommonScannerException = ScannerErrorRepo.SharedInstance.IsCommonScannerError(exception);
                MessagingCenter.Send<TPSDKScanRepo, ScannerEventStatus>(this, operationString, new ScannerEventStatus { status = false, message = (isCommonScannerException == false) ? message : string.Empty });
            }
        }

        public void StopScan()
        {

            try
            {
                // With no registered scanner the null-conditional call does nothing, and no
                // message is sent.
                _brasatecScanner?.BeginStopScan(_scanOperationCallBack);
            }
            catch (Exception exception)
            {
                string logMsg = "StopScan Exception:" + exception?.ToString();
                LogUtils.Log(logMsg);
                HandleScanOperationException(exception, "ScannerStop", GetScanOperationFailureMessage(AppResources.ScanStopping));
            }
        }

        public void SuspendScan()
        {
            try
            {
                _brasatecScanner?.BeginSuspendScan(_scanOperationCallBack);
            }
            catch (Exception exception)
            {
                string logMsg = "SuspendScan Exception:" + exception?.ToString();
                LogUtils.Log(logMsg);
                HandleScanOperationException(exception, "ScanPause", GetScanOperationFailureMessage(AppResources.ScanPausing));
            }
        }

        public void ResumeScan()
        {
            try
            {
                _brasatecScanner?.BeginResumeScan(_scanOperationCallBack);
            }
            catch (Exception exception)
            {
                string logMsg = "ResumeScan Exception:" + exception?.ToString();
                LogUtils.Log(logMsg);

                HandleScanOperationException(exception, "ScannerResume", GetScanOperationFailureMessage(AppResources.ScanResuming));
            }
        }

        public string GetScanSessionId()
        {
            return _scanSessionId;
        }

        /// <summary>
        /// Each call replaces the stored id with a new GUID string; GetScanSessionId returns it
        /// until ClearScanSessionId resets it to empty.
        /// </summary>
        public string GenerateScanSessionId()
        {
            _scanSessionId = Guid.NewGuid().ToString();
            return _scanSessionId;
        }

        public void ClearScanSessionId()
        {
            _scanSessionId = string.Empty;
        }

        private string GetScanOperationFailureMessage(string operationMessage)
        {
            /*
             * Remove any . pattern "..." indicating waiting, and convert to error. For example:
             * "Scan Starting..." -> "Scan Start Error"
             * "Scan Stopping..." -> "Scan Stop Error"
             * "Scan Resuming..." -> "Scan Resume Error"
             * "Scan Pausing..." -> "Scan Pause Error"
             * 
             * Use the Generic Operation Failure Error that will apply "Operation Failed" to the scan operation. Such as "Scan Stop Error" -> "Operation Failed Scan Stop Error".
             */
            string operationFailureMessage = AppUtils.RemovePatternFromString(operationMessage, "\\.\\.\\.");
            // The generic error is kept when the stripped text is empty or when formatting fails.
            string errorMessage = AppResources.GenericError;
            if (string.IsNullOrEmpty(operationFailureMessage) == false)
            {
                try
                {
                    // A malformed placeholder in the resource string makes string.Format throw a
                    // FormatException, which the catch below logs.
                    errorMessage = string.Format(AppResources.GenericOperationFailureError, operationFailureMessage);
                }
                catch (Exception e)
                {
                    LogUtils.Log("GetScanOperationFailureMessage: Format exception:" + e?.ToString());
                }
            }

            return errorMessage;
        }

        /// <summary>
        /// Used as the completion callback for stop, suspend and resume; their outcomes reach the
        /// app through the scanner's state-change events instead.
        /// </summary>
        private void ScanStateHandler(IAsyncResult scanAsyncHandler)
        {
        }

    }
}
