using System;
using privaro.Constants;
using privaro.Models;
using privaro.Repository;
using privaro.Resource;
using privaro.Utility;
using Brimeto.Brasatec.Interfaces.Files;
using Brimeto.Brasatec.Interfaces.Scanner;
using Brimeto.Brasatec.Interfaces.Scanner.Points;
using Brimeto.Brasatec.Interfaces.Vision;
using Xamarin.Forms;

namespace privaro.DomainUseCase
{
    /// <summary>
    /// Provides the scanning supported methods to invoke from the use case to progress with scanning operations.
    /// </summary>
    public class ScanningUseCase
    {
        #region Data Members
        /// <summary>
        /// Interface holding the scan repository implementation to interact with tpsdk.
        /// </summary>
        private readonly IScanRepo _scanRepository;
        #endregion

        #region Events
        /// <summary>
        /// Provides the scan file info event.
        /// </summary>
        public event EventHandler<IScanFileInfo> OnScanFileCreated;

		/// <summary>
		/// Provides the panorama file info event.
		/// </summary>
		public event EventHandler<IPanoramaFileInfo> OnPanoramaFileCreated;

		/// <summary>
		/// Provides the device scan state's change event.
		/// </summary>
		public event EventHandler<ScanStateChangeEventArgs> OnScanningStateChanged
        {
            add
            {
                // The event has no backing field of its own. Subscribers attach straight to the
                // repository's ScanStateChanged and stay attached as long as the repository does.
                _scanRepository.ScanStateChanged += value;
            }
            remove
            {
                _scanRepository.ScanStateChanged -= value;
            }
        }
        #endregion

        /// <summary>
        /// Constructor to initialize scanning current use case, backed by a scan repository.
        /// </summary>
        public ScanningUseCase()
        {
            // Every instance shares the same repository singleton, so file-event subscriptions
            // from different instances all hang off one source.
            _scanRepository = TPSDKScanRepo.SharedInstance;
        }

        /// <summary>
        /// Triggers scanner to suspend scanning.
        /// </summary>
        public void PauseScan()
        {
            _scanRepository?.SuspendScan();
        }

        /// <summary>
        /// Triggers scanner to resume scanning.
        /// </summary>
        public void ResumeScan()
        {
            _scanRepository?.ResumeScan();
        }

        /// <summary>
        /// Starts the scanning, backed by a projectName folder at the device's file system.
        /// </summary>
        /// <param name="projectName">Project name to be specified for the scan file system.</param>
        public void StartScanWithParam(string projectName)
        {
            _scanRepository?.StartScan(projectName);
        }

        /// <summary>
        /// Stops the active scan.
        /// </summary>
        public void StopScan()
        {
            _scanRepository?.StopScan();
        }

        /// <summary>
        /// Starts listening to scanner notifications with the help of the respective scan repo.
        /// </summary>
        public void BeginRemoteScanUpdates()
        {
            _scanRepository?.BeginRemoteScanUpdates();
        }

        public void RegisterForScanFileEvents()
        {
            // No duplicate guard: registering twice raises OnScanFileCreated twice for each file.
            _scanRepository.ScanFile += OnScanFileReceived;
        }

        public void UnregisterForScanFileEvents()
        {
            _scanRepository.ScanFile -= OnScanFileReceived;
        }

        /// <summary>
        /// SCAN files go to OnScanFileCreated, PANORAMA files to OnPanoramaFileCreated. Other
        /// types, and info objects that don't implement the matching interface, are dropped.
        /// </summary>
        public void OnScanFileReceived(object sender, ScanFileEventArgs e)
        {
            IScanFileInfo scanFileInfo;
            if (e != null && e.ScanFileInfo?.Type == FileType.SCAN)
            {
                scanFileInfo = e?.ScanFileInfo as IScanFileInfo;
                if (scanFileInfo != null)
                {
                    OnScanFileCreated?.Invoke(this, scanFileInfo);
                    // A scan file that was handled does not also reach the panorama check.
                    return;
                }
            }

            if (e != null && e.ScanFileInfo?.Type == FileType.PANORAMA)
            {
                var panoramaFileInfo = e?.ScanFileInfo as IPanoramaFileInfo;
                if (panoramaFileInfo != null)
                {
                    OnPanoramaFileCreated?.Invoke(this, panoramaFileInfo);
                }
            }
        }

        public bool IsImageCaptureEnabled(IScanFileInfo scanFileInfo)
        {
            if (scanFileInfo == null)
            {
                return false;
            }
            else
            {
                // Image capture counts as enabled only for the X3P_5_2 point format. A missing
                // ScanParameter gives false.
                return scanFileInfo.ScanParameter?.PointFormatType == PointFormatType.X3P_5_2;
            }
        }

        /// <summary>
        /// Sets the current project to active when the scanner is in IDLE state.
        /// </summary>
        /// <param name="projectName">Project name to be specified for the scan file system.</param>
        public virtual void SetActiveProjectIfScannerIdle(string projectName)
        {
            if (_scanRepository != null)
            {
                // A null state info is treated as not idle, so the project is not set.
                bool isScannerInIdleState = _scanRepository.GetCurrentScanStateInfo()?.scanState == ScanState.SCANNER_IDLE;
                if (isScannerInIdleState && !string.IsNullOrEmpty(projectName))
                {
                    bool status = _scanRepository.SetActiveProject(projectName);
                    LogUtils.Log(string.Format("ScanningUseCase::SetActiveProjectIfScannerIdle: Status: {0}", status));
                }
            }
        }

        /// <summary>
        /// Retrieves information about the active scan's actual state.
        /// </summary>
        /// <returns>Provides the latest remote scan state of the device.</returns>
        public virtual ScanStateInfo GetActiveScanInfo()
        {
            return _scanRepository?.GetCurrentScanStateInfo();
        }

        /// <summary>
        /// Checks if scan stop command was requested.
        /// </summary>
        public virtual bool HasScanStopRequested()
        {
            // This compares the previous state, not the current one: true right after the scanner
            // has left SCANNER_STOPPING.
            return _scanRepository?.GetPreviousScanState() == ScanState.SCANNER_STOPPING;
        }

        public string GetScanSessionId()
        {
            // Returns an empty string, never null, when there is no repository or no id.
            return _scanRepository?.GetScanSessionId() ?? string.Empty;
        }

        public string GenerateScanSessionId()
        {
            return _scanRepository?.GenerateScanSessionId() ?? string.Empty;
        }

        public void ClearScanSessionId()
        {
            _scanRepository?.ClearScanSessionId();
        }
    }
}
