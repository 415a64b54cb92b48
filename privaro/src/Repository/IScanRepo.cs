/*
 * Declares scan control for a project: start, stop, suspend and resume, event registration, the
 * active project with optional scan parameters, current and previous scan state, and a scan
 * session id that can be generated, read and cleared.
 */
using System;
using Brimeto.Brasatec.Interfaces.Scanner;
using privaro.Constants;
using privaro.Models;

namespace privaro.Repository
{
    /// <summary>
    /// Delegate types for power value, internal error and scan state change notifications; the
    /// interface below exposes its own updates through the ScanFile and ScanStateChanged events.
    /// </summary>
    public delegate void NotifyPowerValue(EventArguments.PowerSourceValues powerSourceValues);

    public delegate void NotifyInternalError(Exception internalException);
    public delegate void NotifyScannerStateChange(ScanState scanState);
    public interface IScanRepo
    {
        void StartScan(string projectName);
        void StopScan();
        void SuspendScan();
        void ResumeScan();
        void BeginRemoteScanUpdates();
        ScanStateInfo GetCurrentScanStateInfo();
        void RegisterScanEvents();
        void UnregisterScanEvents();
        event EventHandler<ScanFileEventArgs> ScanFile;
        bool SetActiveProject(string projectName, IScanParameter scanParam = null);
        event EventHandler<ScanStateChangeEventArgs> ScanStateChanged;
        ScanState GetPreviousScanState();
        string GetScanSessionId();
        string GenerateScanSessionId();
        void ClearScanSessionId();
    }
}
