/*
 * Maps scanner SDK exceptions to user-facing error statuses carrying a title, a message and an
 * optional exception. A dictionary keyed by exact exception type supplies the defaults.
 * GetScannerErrorStatus refines some cases: storage errors by card condition, movement and scan
 * errors by scan state, tilt out of range, and the battery message formatted with the last known
 * battery level. Types missing from the dictionary are logged and yield null. A separate list
 * marks which types count as warnings, and that sets IsScannerWarning on the result.
 */
using System;
using System.Collections.Generic;
using privaro.Interfaces;
using privaro.Models;
using privaro.Resource;
using privaro.Utility;
using Brimeto.Brasatec;
using Brimeto.Brasatec.Interfaces;
using Brimeto.Brasatec.Interfaces.Calibration;
using Brimeto.Brasatec.Interfaces.Scanner;

namespace privaro.Repository
{
    public class ScannerErrorRepo : IErrorRepo
    {
        private static volatile ScannerErrorRepo _sharedInstance = null;
        private static object _sharedInstanceLock = new object();

        /// <summary>
        /// Keys are matched with GetType, so only exact types count and subclasses are not
        /// recognized. InternalStorageException maps to null because GetSDCardErrorStatus builds
        /// its status; the entry only lets IsCommonScannerError accept it. Entries returned
        /// directly are the stored objects, so setting IsScannerWarning later changes them in
        /// place.
        /// </summary>
        private Dictionary<Type, ScannerErrorStatus> _scannerErrorData = new Dictionary<Type, ScannerErrorStatus>
        {
            {typeof(CompensatorCalibrationException), new ScannerErrorStatus(AppResources.ScannerError, AppResources.ErrorLeveling, null) },
            {typeof(CalibrationException), new ScannerErrorStatus(AppResources.ScannerError, AppResources.ErrorFieldCalibration, null) },
            {typeof(ScanErrorException), new ScannerErrorStatus(AppResources.ScannerError, AppResources.ErrorWhileScanning, null) },
            {typeof(MovementException), new ScannerErrorStatus(AppResources.ScannerError, AppResources.ErrorInstrumentMovedDuringScan, null) },
            {typeof(EnvironmentException), new ScannerErrorStatus(AppResources.ScannerWarning, AppResources.ErrorDarkEnvironment, null)},
            {typeof(PowerException), new ScannerErrorStatus(AppResources.Battery, AppResources.ErrorBatteryLowToStartScan, null) },
            {typeof(FileIOException), new ScannerErrorStatus(AppResources.ScannerError, AppResources.ErrorSDCardFile, null) },
            {typeof(InternalStorageException), null }
        };

        /// <summary>
        /// EnvironmentException is the only type treated as a warning.
        /// </summary>
        private List<Type> _scannerWarningErrorList = new List<Type>
        {
           typeof(EnvironmentException),
        };

        /// <summary>
        /// Private, so instances come only from SharedInstance.
        /// </summary>
        private ScannerErrorRepo()
        {
           
        }

        public static ScannerErrorRepo SharedInstance
        {
            get
            {
                if (_sharedInstance == null)
                {
                    lock (_sharedInstanceLock)
                    {
                        if (_sharedInstance == null)
                        {
                            _sharedInstance = new ScannerErrorRepo();
                        }
                    }
                }
                return _sharedInstance;
            }
        }

        public ScannerErrorStatus GetScannerErrorStatus(Exception exception, ScanState scanState)
        {
            ScannerErrorStatus scannerErrorStatus = null;
            // Any type not in the dictionary, or a null exception, is logged and yields null.
            if (IsCommonScannerError(exception))
            {
                if (exception is InternalStorageException)
                {
                    scannerErrorStatus = GetSDCardErrorStatus(exception);
                }
                else if (exception is MovementException || exception is ScanErrorException)
                {
                    scannerErrorStatus = GetScannerErrorBasedOnScanState(exception, scanState);
                }
                else if (exception is CompensatorCalibrationException isTiltOutOfRange && isTiltOutOfRange.IsTiltOutOfRange)
                {
                    scannerErrorStatus = new ScannerErrorStatus(AppResources.ScannerError, AppResources.ErrorLevelingOutOfRange, null);
                }else if (exception is PowerException)
                {
                    try
                    {
                        // The stored battery message is used as a format string with the battery
                        // level as its argument. If formatting throws, the unformatted dictionary
                        // entry is what remains.
                        scannerErrorStatus = _scannerErrorData[exception.GetType()];
                        scannerErrorStatus = new ScannerErrorStatus(AppResources.Battery, string.Format(scannerErrorStatus.Message, ScannerStatusRepo.SharedInstance.LastUpdatedBatteryLevel), null);
                    }catch (Exception ex)
                    {
                        LogUtils.Log("GetScanOperationFailureMessage: Format exception:" + ex);
                    }
                }
                else
                {
                    scannerErrorStatus = _scannerErrorData[exception.GetType()];
                }
                // Can be null when GetScannerErrorBasedOnScanState finds no matching state.
                if (scannerErrorStatus != null)
                {
                    scannerErrorStatus.IsScannerWarning = IsScannerWarningError(exception);
                }
            }
            else
            {
                LogUtils.Log(string.Format("ScannerErrorRepo::GetScannerErrorDetail:: Other exception which is not handled in here: {0}", exception));
            }
            return scannerErrorStatus;
        }

        public bool IsCommonScannerError(Exception exception)
        {
           return exception != null && _scannerErrorData.ContainsKey(exception.GetType());
        }

        public bool IsScannerWarningError(Exception exception)
        {
            return exception != null && _scannerWarningErrorList.Contains(exception.GetType());
        }

        /// <summary>
        /// Returns null for anything other than InternalStorageException. The flags are checked in
        /// order (missing, full, read-only, file system) and the first true one sets the message;
        /// otherwise the unknown-error message stays.
        /// </summary>
        public ScannerErrorStatus GetSDCardErrorStatus(Exception exp)
        {
            ScannerErrorStatus errorStatus = null;
            if (exp is InternalStorageException internalStorageException)
            {
                errorStatus = new ScannerErrorStatus(AppResources.ScannerStorage, AppResources.SDCardUnknownErrorMsg, internalStorageException);
                if (internalStorageException.IsCardMissing)
                {
                    errorStatus.Message = AppResources.SDCardMissingErrorMsg;
                }
                else if (internalStorageException.IsCardFull)
                {
                    errorStatus.Message = AppResources.SDCardFullErrorMsg;
                }
                else if (internalStorageException.IsCardReadonly)
                {
                    errorStatus.Message = AppResources.SDCardReadOnlyErrorMsg;
                }
                else if (internalStorageException.IsFileSystemError)
                {
                    errorStatus.Message = AppResources.SDCardFileSystemErrorMsg;
                }
            }
            return errorStatus;
        }

        private ScannerErrorStatus GetScannerErrorBasedOnScanState(Exception exception, ScanState state)
        {
            ScannerErrorStatus errorStatus = null;
            bool isImagingState = state == ScanState.Imaging;
            //Scan resume and scanning it shows instrument moved error
            if (exception is MovementException movementException && !movementException.IsWarning && (state == ScanState.Moving || state == ScanState.Imaging))
            {
                errorStatus = isImagingState ?
                    new ScannerErrorStatus(AppResources.ScannerError, AppResources.ErrorInstrumentMovedDuringImage, null) : _scannerErrorData[typeof(MovementException)];
            }
            else if (exception is ScanErrorException)
            {
                // A ScanErrorException gets a status in every state, with an imaging-specific
                // message only in the Imaging state.
                errorStatus = isImagingState ? new ScannerErrorStatus(AppResources.ScannerError, AppResources.ErrorWhileImaging, null) : _scannerErrorData[typeof(ScanErrorException)];
            }
            return errorStatus;
        }
    }
}
