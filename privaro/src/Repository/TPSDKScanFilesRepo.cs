/*
 * Wraps the scanner's instrument-file interface, reached through SensorController.Instance.Sensor,
 * to list, delete and wipe files on the scanner storage and to move between project folders. List,
 * delete and format work asynchronously. A public method starts a Begin call with one of four
 * callbacks built once, and that callback calls the matching End method and publishes the result
 * or error through MessagingCenter, so callers subscribe to message names instead of getting a
 * return value. Folder navigation changes a current folder held on the sensor side, which later
 * ReadFileList calls see. That is why GetFolderInfoForProject saves and restores it. The
 * synchronous helpers log exceptions and return false or null instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using privaro.Constants;
using privaro.Core;
using privaro.EventArguments;
using privaro.Resource;
using privaro.Utility;
using Brimeto.Brasatec;
using Brimeto.Brasatec.Interfaces;
using Brimeto.Brasatec.Interfaces.Files;
using Brimeto.Brasatec.Interfaces.Scanner;
using Brimeto.Brasatec.Interfaces.Vision;
using Xamarin.Forms;

namespace privaro.Repository
{
    /// <summary>
    /// Class that handles the Scan files operations like fetch scandata, delete/upload scan data, etc.
    /// </summary>
    public class TPSDKScanFilesRepo : IScanFilesRepo
    {
        /// <summary>
        /// Single process-wide instance, created lazily by SharedInstance. The constructor is
        /// private, so this getter is the only way to obtain the repository.
        /// </summary>
        private static TPSDKScanFilesRepo _sharedInstance = null;
        private static object _sharedInstanceLock = new object();
        /// <summary>
        /// Built once in the constructor and reused for every Begin call, so each operation type
        /// always completes in its own handler.
        /// </summary>
        private readonly AsyncCallback _scanDataCallBack, _scanProjectDataCallBack, _formatSDCardCallback, _deleteScanDataCallback;
        /// <summary>
        /// Read again on every access, so it follows whatever sensor the controller currently
        /// holds. It can be null, which is why most calls go through the null-conditional operator
        /// and are silently skipped when no sensor is present.
        /// </summary>
        private ISensor _sensor { get { return SensorController.Instance.Sensor; } }

        private TPSDKScanFilesRepo()
        {
            _scanDataCallBack = new AsyncCallback(OnScanFilesObtained);
            _scanProjectDataCallBack = new AsyncCallback(OnScanProjectsObtained);
            _formatSDCardCallback = new AsyncCallback(OnSDFormatComplete);
            _deleteScanDataCallback = new AsyncCallback(OnScanDataDeleteComplete);
        }

        public static TPSDKScanFilesRepo SharedInstance
        {
            get
            {
                if (_sharedInstance == null)
                {
                    // Double-checked locking: the unlocked check avoids taking the lock once the
                    // instance exists.
                    lock (_sharedInstanceLock)
                    {
                        // Checked again inside the lock because another thread may have created
                        // the instance between the first check and acquiring the lock.
                        if (_sharedInstance == null)
                        {
                            _sharedInstance = new TPSDKScanFilesRepo();
                        }
                    }
                }

                return _sharedInstance;
            }
        }

        /// <summary>
        /// Callback which is invoked when begin read ScanData List Completes
        /// </summary>
        /// <param name="result"></param>
        private void OnScanFilesObtained(IAsyncResult result)
        {
            LogUtils.Log("TPSDKScanFileRepo Scan files: ScanDataObtained");

            try
            {
                // The entries returned by EndReadFileList are copied into a new List before
                // publishing. Any exception from ending the read, including a null sensor, is
                // turned into a "ScanListFetchError" message instead of propagating on the
                // callback thread.
                MessagingCenter.Send(this, "Scan List Data", new List<IFileInfo>(_sensor.GetInterface<IBrasatecInstrumentFiles>().EndReadFileList(result)));
            }
            catch (Exception endReadFileListException)
            {
                LogUtils.Log("ScanDataObtained Scan files EndReadFileList Exception: " + endReadFileListException.Message);
                HandleScanDataError(endReadFileListException, "ScanListFetchError");
            }
        }

        /// <summary>
        /// Callback which is invoked when begin read Projects data Completes
        /// </summary>
        /// <param name="result"></param>
        private void OnScanProjectsObtained(IAsyncResult result)
        {
            LogUtils.Log("TPSDKScanFileRepo Projects data obtained.");

            try
            {
                // Same as the scan-file handler, but published as "Scan Project List Data". Its
                // error event name makes HandleScanDataError choose the project wording.
                MessagingCenter.Send(this, "Scan Project List Data", new List<IFileInfo>(_sensor.GetInterface<IBrasatecInstrumentFiles>().EndReadFileList(result)));
            }
            catch (Exception endReadFileListException)
            {
                LogUtils.Log("ScanDataObtained Projects EndReadFileList Exception: " + endReadFileListException.Message);
                HandleScanDataError(endReadFileListException, "ScanProjectListFetchError");
            }
        }

        /// <summary>
        /// fetch the ScanData
        /// </summary>
        /// <param name="scanDataType"></param>
        public void FetchScanData(Constant.ScanDataType scanDataType)
        {
            try
            {
                // ScanProject routes completion to the project callback; every other ScanDataType
                // goes to the scan-file callback. With no sensor the call is skipped, and no
                // message of any kind is sent.
                _sensor?.GetInterface<IBrasatecInstrumentFiles>().BeginReadFileList(scanDataType == Constant.ScanDataType.ScanProject ? _scanProjectDataCallBack : _scanDataCallBack);
            }
            catch (Exception exp)
            {
                LogUtils.Log("FetchScanData Exception: " + exp.Message);

                // A failure to start is published under "ScanListFetchError" for both data types;
                // only the message text depends on scanDataType.
                MessagingCenter.Send(this, "ScanListFetchError", new ScannerEventStatus
                {
                    status = false,
                    message = scanDataType == Constant.ScanDataType.ScanProject ? AppResources.ErrorWhileGettingProject : AppResources.ErrorWhileGettingStation
                });
            }
        }

        /// <summary>
        /// Step in to project folder
        /// </summary>
        /// <param name="folderInfo"></param>
        /// <returns></returns>
        public bool EnterIntoProjectFolder(IFolderInfo folderInfo)
        {
            bool state = false;
            try
            {
                _sensor?.GetInterface<IBrasatecInstrumentFiles>().StepInto(folderInfo);
                // Success means a current folder exists after stepping in. With no sensor this
                // compares null with null and yields false; any exception is swallowed and also
                // yields false.
                state = _sensor?.GetInterface<IBrasatecInstrumentFiles>().CurrentFolder() != null;

            }
            catch (Exception)
            {
            }
            return state;
        }

        /// <summary>
        /// Method that starts the On Root Folder
        /// </summary>
        /// <returns></returns>
        public bool MoveToRootFolder()
        {
            bool moveToRootFolderSucceeded = false;
            try
            {
                _sensor?.GetInterface<IBrasatecInstrumentFiles>().StepBack();
                // Success is judged by the current folder being null after StepBack, which is how
                // the root is represented here.
                moveToRootFolderSucceeded = _sensor?.GetInterface<IBrasatecInstrumentFiles>().CurrentFolder() == null;
            }
            catch (Exception exception)
            {
                LogUtils.Log("GoBackToRootFolder Exception: " + exception.Message);
            }
            return moveToRootFolderSucceeded;
        }


        /// <summary>
        /// Start format the SD card
        /// </summary>
        public void FormatSDcard()
        {
            try
            {
                // Erases all files on the instrument storage. The outcome arrives later as a
                // "FormatSDCardStatus" message from OnSDFormatComplete, or immediately with status
                // false if starting throws.
                _sensor?.GetInterface<IBrasatecInstrumentFiles>().BeginDeleteAllFiles(_formatSDCardCallback);
            }
            catch (Exception formatSdCardException)
            {
                LogUtils.Log("FormatSDcard Action start Exception: " + formatSdCardException.Message);
                MessagingCenter.Send(this, "FormatSDCardStatus", new ScannerEventStatus { status = false, message = formatSdCardException.Message });
            }
        }

        /// <summary>
        /// Callback method that is used to handle the operation to complete Formatting the SD Card.
        /// </summary>
        /// <param name="scanAsyncHandler"></param>
        private void OnSDFormatComplete(IAsyncResult scanAsyncHandler)
        {
            try
            {
                _sensor?.GetInterface<IBrasatecInstrumentFiles>().EndDeleteAllFiles(scanAsyncHandler);
                // Status comes from IsCompleted only after EndDeleteAllFiles returned without
                // throwing; a null result reports false. On success the message is empty.
                MessagingCenter.Send(this, "FormatSDCardStatus", new ScannerEventStatus { status = scanAsyncHandler != null ? scanAsyncHandler.IsCompleted : false, message = string.Empty });
            }
            catch (Exception formatSDCardException)
            {
                LogUtils.Log("OnCompleteFormatSDcard Exception: " + formatSDCardException.Message);
                MessagingCenter.Send(this, "FormatSDCardStatus", new ScannerEventStatus { status = false, message = formatSDCardException.Message });
            }
        }

        /// <summary>
        /// Create New Project folder
        /// </summary>
        public bool CreateNewProjectFolder(string projectName)
        {
            // A project folder is created by saving scan parameters whose internal-storage manager
            // names projectName as the instrument folder. The result is SaveParameter's return
            // value.
            bool state = false;
            try
            {
                IScanParameter scanParameter = null;
                // Returns false without touching the sensor when not connected, when no scanner
                // interface is available, or when the manager is not an internal-storage manager.
                if (SensorController.Instance.IsConnectedToScanner)
                {
                    scanParameter = SensorController.Instance.Sensor.GetInterface<IBrasatecScanner>()?.CreateScanParameter();

                    if (scanParameter != null)
                    {
                        IManagementInternalStorage internalStorageManager = scanParameter.CreateScanManager(ScanManageType.InternalStorage) as IManagementInternalStorage;

                        if (internalStorageManager != null)
                        {
                            internalStorageManager.InstrumentFileFolder = projectName;
                            scanParameter.Manager = internalStorageManager;
                            state = scanParameter.SaveParameter();
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                LogUtils.Log("Create Project Exception:" + exp);
            }
            return state;
        }

        /// <summary>
        /// Delete SCanData
        /// </summary>
        /// <param name="scanFileInfo"></param>
        public void DeleteScanData(IFileInfo scanFileInfo)
        {
            LogUtils.Log("TPSDKScanFileRepo: OnScanDataDeleteBegin");
            try
            {
                // The file is removed asynchronously. OnScanDataDeleteComplete publishes
                // "ScanDataDelete"; a failure to start publishes it at once with status false.
                _sensor?.GetInterface<IBrasatecInstrumentFiles>().BeginDeleteFile(scanFileInfo, _deleteScanDataCallback);
            }
            catch (Exception ex)
            {
                MessagingCenter.Send(this, "ScanDataDelete", new ScannerEventStatus { status = false, message = ex.Message });
            }
        }

        /// <summary>
        /// Callback method that is used to handle the operation to complete Deleting the Scan Data file from SD Card.
        /// </summary>
        /// <param name="scanDataDeleteCompletionResult"></param>
        private void OnScanDataDeleteComplete(IAsyncResult scanDataDeleteCompletionResult)
        {
            LogUtils.Log("TPSDKScanFileRepo: OnScanDataDeleteComplete");
            try
            {
                _sensor?.GetInterface<IBrasatecInstrumentFiles>().EndDeleteFile(scanDataDeleteCompletionResult);
                // As with formatting, the reported status is IsCompleted of the result, and it is
                // reached only if EndDeleteFile did not throw.
                MessagingCenter.Send(this, "ScanDataDelete", new ScannerEventStatus { status = scanDataDeleteCompletionResult != null ? scanDataDeleteCompletionResult.IsCompleted : false, message = string.Empty });
            }
            catch (Exception scanDataDeleteCompleteException)
            {
                LogUtils.Log("OnScanDataDeleteComplete " + scanDataDeleteCompleteException.Message);
                // OperationNotSupportedException is tagged "DeleteNotAllowed" in failureReason, so
                // listeners can tell a refused delete from other errors, which carry an empty
                // reason.
                MessagingCenter.Send(this, "ScanDataDelete", new ScannerEventStatus
                {
                    status = false,
                    message = scanDataDeleteCompleteException.Message,
                    failureReason = (scanDataDeleteCompleteException is OperationNotSupportedException) ? "DeleteNotAllowed" : string.Empty
                });
            }
        }

        /// <summary>
        /// This method handles the SDCard specific Errors.
        /// </summary>
        /// <param name="exception"></param>
        /// <param name="errorEventName"></param>
        public void HandleScanDataError(Exception exception, string errorEventName)
        {
            // Defaults to the generic error message. The description uses the project wording only
            // for "ScanProjectListFetchError"; any other event name gets the station wording.
            ScannerEventStatus scannerEventState = new ScannerEventStatus { status = false, message = AppResources.Error, description = errorEventName == "ScanProjectListFetchError" ? AppResources.ErrorWhileGettingProject : AppResources.ErrorWhileGettingStation };
            // Storage exceptions replace both texts: the message becomes the storage title and the
            // description comes from ScannerErrorRepo's mapping of the exception.
            if (exception is InternalStorageException)
            {
                scannerEventState.message = AppResources.ScannerStorage;
                scannerEventState.description = ScannerErrorRepo.SharedInstance.GetSDCardErrorStatus(exception).Message;
            }

            // Published under the event name the caller passed, so each fetch keeps its own error
            // channel.
            MessagingCenter.Send(this, errorEventName, scannerEventState);
        }

        /// <summary>
        /// fetch the panoramaImage Stream
        /// </summary>
        /// <param name="panoramaFileInfo"></param>
        /// <param name="position"></param>
        /// <returns></returns>
        public Stream GetThumbnailImageData(IPanoramaFileInfo panoramaFileInfo, int position)
        {
            Stream imageStream = null;
            try
            {
                // A null file info returns null. Exceptions from Thumbnail are logged and also
                // give null, so callers must handle a null stream.
                if (panoramaFileInfo != null)
                {
                    imageStream = panoramaFileInfo.Thumbnail(position);
                }
            }
            catch (Exception thumbnailFetchException)
            {
                LogUtils.Log("Create Project Exception:" + thumbnailFetchException);
            }
            return imageStream;
        }

        /// <summary>
        /// Get project info object from SD Card
        /// </summary>
        /// <param name="projectName"></param>
        /// <returns></returns>
        public IFolderInfo GetFolderInfoForProject(string projectName)
        {
            IFolderInfo projectFolderInfo = null;

            try
            {
                // The current folder is remembered before moving to the root, so the caller's
                // location can be restored after the lookup.
                IFolderInfo activeProjectInfo = _sensor?.GetInterface<IBrasatecInstrumentFiles>().CurrentFolder();
                // The search needs the root listing. If the move to root fails, null is returned
                // and no restore is attempted.
                if (MoveToRootFolder())
                {
                    IEnumerable<IFileInfo> files = _sensor?.GetInterface<IBrasatecInstrumentFiles>()?.ReadFileList();
                    // Picks the first folder entry whose Name equals projectName exactly, using
                    // string.Equals, which is ordinal and case-sensitive. Non-folder entries and
                    // entries that fail the IFolderInfo cast never match.
                    IFileInfo requiredFolder = files?.FirstOrDefault((fileInfo) =>
                    {
                        if (fileInfo.Type == FileType.Folder)
                        {
                            IFolderInfo folderInfo = fileInfo as IFolderInfo;
                            return folderInfo != null ? folderInfo.Name.Equals(projectName) : false;
                        }
                        return false;
                    });
                    IFolderInfo folder = requiredFolder as IFolderInfo;
                    if (folder != null)
                    {
                        projectFolderInfo = folder;
                        LogUtils.Log("TPSDKScanRepo::GetFolderInfo: Fetched the project Info:" + folder.Name);
                    }
                    // Steps back into the remembered folder. Its return value is ignored, so the
                    // lookup result does not depend on the restore; an exception thrown earlier
                    // skips the restore entirely.
                    EnterIntoProjectFolder(activeProjectInfo);
                }
            }
            catch (Exception exp)
            {
                LogUtils.Log("TPSDKScanRepo::GetFolderInfo: Exception:" + exp);
            }
            return projectFolderInfo;
        }

        /// <summary>
        /// fetch the brasatec preview image stream
        /// </summary>
        /// <param name="scanFileInfo"></param>
        /// <returns></returns>
        public Stream FetchScanPreviewImage(IScanFileInfo scanFileInfo)
        {
            // Unlike the other helpers, there is no try/catch here, so exceptions from
            // PreviewImage reach the caller.
            if (scanFileInfo == null)
            {
                return null;
            }
            return scanFileInfo.PreviewImage();
        }

        /// <summary>
        /// Get the active project name
        /// </summary>
        /// <returns></returns>
        public string GetActiveProjectName()
        {
            string projectName = null;
            try
            {
                if (SensorController.Instance.IsConnectedToScanner)
                {
                    // Reads freshly created scan parameters and returns the instrument folder of
                    // their internal-storage manager, the same setting CreateNewProjectFolder
                    // saves. It returns null when not connected or when no such manager exists.
                    IScanParameter scanParameter = SensorController.Instance.Sensor.GetInterface<IBrasatecScanner>()?.CreateScanParameter();

                    if (scanParameter != null)
                    {
                        IManagementInternalStorage internalStorageManager = scanParameter.Manager as IManagementInternalStorage;

                        if (internalStorageManager != null)
                        {
                            projectName = internalStorageManager.InstrumentFileFolder;
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                LogUtils.Log("GetActiveProjectName Exception:" + exp);
            }
            return projectName;
        }
    }
}
