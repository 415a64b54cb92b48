using System;
using System.Collections.Generic;
using Brimeto.Brasatec.Interfaces.Scanner;
using Brimeto.Brasatec.Interfaces.Files;
using Brimeto.Brasatec.Interfaces.Utilities.Point;
using Brimeto.Brasatec.Interfaces.Scanner.Points;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Scanner
{
    /// <summary>
    /// Brasatec scanner base class
    /// </summary>
    public abstract class BrasatecScannerBase : IBrasatecScanner
    {
        /// <summary>
        /// Latest scan estimate
        /// </summary>
        protected IScanEstimate LatestScanEstimate;

        /// <summary>
        /// Scan State
        /// </summary>
        private ScanState _scanningState;
        /// <summary>
        /// Sensor
        /// </summary>
        private readonly SensorBase _sensor;
        /// <summary>
        /// Scan data event
        /// </summary>
        private EventHandler<ScanDataEventArgs> _scanData;
        /// <summary>
        /// Scan progress event
        /// </summary>
        private EventHandler<ScanProgressEventArgs> _scanProgress;
        /// <summary>
        /// Scan state changed event
        /// </summary>
        private EventHandler<ScanStateChangeEventArgs> _scanStateChanged;
        /// <summary>
        /// Scan file event
        /// </summary>
        private EventHandler<ScanFileEventArgs> _scanFile;

        /// <summary>
        /// Scan data event
        /// </summary>
        public virtual event EventHandler<ScanDataEventArgs> ScanData
        {
            add
            {
                EventHandler<ScanDataEventArgs> origValue;
                EventHandler<ScanDataEventArgs> oldValue = _scanData;
                do
                {
                    origValue = oldValue;
                    // Lock-free subscribe. Combining delegates builds a new delegate, so the
                    // exchange only stores it if the field still holds the value the combination
                    // was built from. Otherwise another thread changed the field in between, and
                    // the loop retries with the newer value. This way no concurrent add or remove
                    // is lost. The other accessors below follow the same pattern.
                    oldValue = System.Threading.Interlocked.CompareExchange(ref _scanData, origValue + value, origValue);
                } while (origValue != oldValue);
            }
            remove
            {
                EventHandler<ScanDataEventArgs> origValue;
                EventHandler<ScanDataEventArgs> oldValue = _scanData;
                do
                {
                    origValue = oldValue;
                    // Lock-free unsubscribe by the same retry rule as add. Removing a handler that
                    // was never added leaves the list unchanged.
                    oldValue = System.Threading.Interlocked.CompareExchange(ref _scanData, origValue - value, origValue);
                } while (origValue != oldValue);
            }
        }
        /// <summary>
        /// Scan progress event
        /// </summary>
        public virtual event EventHandler<ScanProgressEventArgs> ScanProgress
        {
            add
            {
                EventHandler<ScanProgressEventArgs> origValue;
                EventHandler<ScanProgressEventArgs> oldValue = _scanProgress;
                do
                {
                    origValue = oldValue;
                    oldValue = System.Threading.Interlocked.CompareExchange(ref _scanProgress, origValue + value, origValue);
                } while (origValue != oldValue);
            }
            remove
            {
                EventHandler<ScanProgressEventArgs> origValue;
                EventHandler<ScanProgressEventArgs> oldValue = _scanProgress;
                do
                {
                    origValue = oldValue;
                    oldValue = System.Threading.Interlocked.CompareExchange(ref _scanProgress, origValue - value, origValue);
                } while (origValue != oldValue);
            }
        }
        /// <summary>
        /// Scan state changed event
        /// </summary>
        public virtual event EventHandler<ScanStateChangeEventArgs> ScanStateChanged
        {
            add
            {
                EventHandler<ScanStateChangeEventArgs> origValue;
                EventHandler<ScanStateChangeEventArgs> oldValue = _scanStateChanged;
                do
                {
                    origValue = oldValue;
                    oldValue = System.Threading.Interlocked.CompareExchange(ref _scanStateChanged, origValue + value, origValue);
                } while (origValue != oldValue);
            }
            remove
            {
                EventHandler<ScanStateChangeEventArgs> origValue;
                EventHandler<ScanStateChangeEventArgs> oldValue = _scanStateChanged;
                do
                {
                    origValue = oldValue;
                    oldValue = System.Threading.Interlocked.CompareExchange(ref _scanStateChanged, origValue - value, origValue);
                } while (origValue != oldValue);
            }
        }
        /// <summary>
        /// Scan file event
        /// </summary>
        public virtual event EventHandler<ScanFileEventArgs> ScanFile
        {
            add
            {
                EventHandler<ScanFileEventArgs> origValue;
                EventHandler<ScanFileEventArgs> oldValue = _scanFile;
                do
                {
                    origValue = oldValue;
                    oldValue = System.Threading.Interlocked.CompareExchange(ref _scanFile, origValue + value, origValue);
                } while (origValue != oldValue);
            }
            remove
            {
                EventHandler<ScanFileEventArgs> origValue;
                EventHandler<ScanFileEventArgs> oldValue = _scanFile;
                do
                {
                    origValue = oldValue;
                    oldValue = System.Threading.Interlocked.CompareExchange(ref _scanFile, origValue - value, origValue);
                } while (origValue != oldValue);
            }
        }

        /// <summary>
        /// Scanning state
        /// </summary>
        public virtual ScanState ScanningState
        {
            // The state starts at the default value of ScanState until a subclass or one of the
            // Fire methods sets it.
            get { return _scanningState; }
            protected set
            {
                // Handlers fire only on a real change. Setting the current state again raises
                // nothing.
                if (value != _scanningState)
                {
                    // The field is stored before handlers run, so a handler that reads
                    // ScanningState already sees the new value.
                    _scanningState = value;
                    // Copy the handler to a local first, so a concurrent unsubscribe between the
                    // null check and the call cannot cause a null reference.
                    var scanStateChanged = _scanStateChanged;
                    if (scanStateChanged != null)
                        scanStateChanged(this, new ScanStateChangeEventArgs(_scanningState));
                }
            }
        }

        /// <summary>
        /// Fire scan complete
        /// </summary>
        protected void FireScanComplete()
        {
            // A scan that ends while Cancelling is reported as CancelCompleted. Any other state,
            // including Paused or Starting, goes straight to Ready.
            ScanningState = ScanningState == ScanState.Cancelling ? ScanState.CancelCompleted : ScanState.Ready;
        }

        /// <summary>
        /// Fire scan data event
        /// </summary>
        /// <param name="pointSet">Collection of scanned point data</param>
        /// <param name="format">Format of scan data</param>
        public virtual void FireScanDataEvent(IEnumerable<I3DPoint> pointSet, PointFormatType format)
        {
            // The first batch of points is the evidence that the scan is running, so Starting
            // moves to Scanning here. Resuming is not advanced by data, only by a progress update.
            switch (ScanningState)
            {
                case ScanState.Starting:
                    ScanningState = ScanState.Scanning;
                    break;
            }
            // Points arriving while Ready, for example after completion, are dropped rather than
            // forwarded.
            if (ScanningState == ScanState.Ready) return;
            
            // Local copy so a concurrent unsubscribe cannot null the handler between the check and
            // the call.
            var scanData = _scanData;
            if (scanData == null) return;
            // The sender is the sensor, not this scanner, unlike ScanStateChanged, which passes
            // this.
            scanData(_sensor, new ScanDataEventArgs(pointSet, format));
        }

        /// <summary>
        /// Fire scan file event.
        /// </summary>
        /// <param name="fileInfo">Information about the new scan measurements.</param>
        protected void FireScanFileEvent(IFileInfo fileInfo)
        {
            // Local copy for the same race reason as the other events. The sender is the sensor.
            var scanFile = _scanFile;
            if (scanFile == null) return;
            scanFile(_sensor, new ScanFileEventArgs(fileInfo));
        }

        /// <summary>
        /// Fire scan response event.
        /// </summary>
        /// <param name="scanEstimate">Updated scan estimate.</param>
        /// <param name="percentage">Amount of scan completed.</param>
        public virtual void FireScanStatusUpdateEvent(IScanEstimate scanEstimate, double percentage)
        {
            // Only progress above double.Epsilon, in effect any positive value, counts as the scan
            // having begun. A 0 or negative percentage never moves Starting or Resuming to
            // Scanning.
            if (percentage > double.Epsilon)
            {
                switch (ScanningState)
                {
                    case ScanState.Starting:
                    case ScanState.Resuming:
                        ScanningState = ScanState.Scanning;
                        break;
                }
            }
            // In Ready, the update is ignored completely and LatestScanEstimate keeps its previous
            // value.
            if (ScanningState == ScanState.Ready) return;

            // Stored even when nobody listens, and even when null, so a null estimate clears the
            // previous one.
            LatestScanEstimate = scanEstimate;
            var scanProgress = _scanProgress;
            if (scanProgress == null) return;
            // A null estimate uses the percentage-only argument form instead of passing null
            // through.
            scanProgress(_sensor, scanEstimate != null ? new ScanProgressEventArgs(scanEstimate, percentage) : new ScanProgressEventArgs(percentage));

        }

        /// <summary>
        /// Begins the start scan.
        /// </summary>
        /// <param name="scanParameter">The scan parameter.</param>
        /// <param name="callback">The callback.</param>
        /// <param name="state">The state.</param>
        /// <returns>Async result</returns>
        public virtual IAsyncResult BeginStartScan(IScanParameter scanParameter, AsyncCallback callback, object state)
        {
            // Runs the subclass StartScan through AsyncHelper. Completion and any failure are
            // collected by EndStartScan.
            return AsyncHelper.BeginMethod(StartScan, scanParameter, callback, state);
        }


        /// <summary>
        /// Begins the start scan.
        /// </summary>
        /// <param name="scanParameter">The scan parameter.</param>
        /// <param name="callback">The callback.</param>
        /// <returns>Async result</returns>
        public virtual IAsyncResult BeginStartScan(IScanParameter scanParameter, AsyncCallback callback)
        {
            // Same as the three-argument overload with a null user state.
            return BeginStartScan(scanParameter, callback, null);
        }


        /// <summary>
        /// Ends the start scan.
        /// </summary>
        /// <param name="asyncResult">The asynchronous result.</param>
        public virtual void EndStartScan(IAsyncResult asyncResult)
        {
            // Pass the result returned by BeginStartScan. The abstract method's outcome surfaces
            // here.
            AsyncHelper.EndMethod(asyncResult);
        }

        /// <summary>
        /// Starts the scan.
        /// </summary>
        /// <param name="scanParameter">The scanning parameters. The values of this parameters will recommend the default scanning values such as scan prism option, can scan options but may not be the sensor used actual scanning parameters.</param>
        public abstract void StartScan(IScanParameter scanParameter);


        /// <summary>
        /// Begins the stop scan.
        /// </summary>
        /// <param name="callback">The callback.</param>
        /// <param name="state">The state.</param>
        /// <returns>Async result</returns>
        public virtual IAsyncResult BeginStopScan(AsyncCallback callback, object state)
        {
            // Runs the subclass StopScan through AsyncHelper. Finish with EndStopScan.
            return AsyncHelper.BeginMethod(StopScan, callback, state);
        }


        /// <summary>
        /// Begins the stop scan.
        /// </summary>
        /// <param name="callback">The callback.</param>
        /// <returns>Async result</returns>
        public virtual IAsyncResult BeginStopScan(AsyncCallback callback)
        {
            // Same as the two-argument overload with a null user state.
            return BeginStopScan(callback, null);
        }


        /// <summary>
        /// Ends the stop scan.
        /// </summary>
        /// <param name="asyncResult">The asynchronous result.</param>
        public virtual void EndStopScan(IAsyncResult asyncResult)
        {
            // Pass the result returned by BeginStopScan.
            AsyncHelper.EndMethod(asyncResult);
        }

        /// <summary>
        /// Stops the scan.
        /// </summary>
        public abstract void StopScan();


        /// <summary>
        /// Begins the suspend scan.
        /// </summary>
        /// <param name="callback">The callback.</param>
        /// <param name="state">The state.</param>
        /// <returns>Async result</returns>
        public virtual IAsyncResult BeginSuspendScan(AsyncCallback callback, object state)
        {
            // Runs the subclass SuspendScan through AsyncHelper. Finish with EndSuspendScan.
            return AsyncHelper.BeginMethod(SuspendScan, callback, state);
        }


        /// <summary>
        /// Begins the suspend scan.
        /// </summary>
        /// <param name="callback">The callback.</param>
        /// <returns>Async result</returns>
        public virtual IAsyncResult BeginSuspendScan(AsyncCallback callback)
        {
            // Same as the two-argument overload with a null user state.
            return BeginSuspendScan(callback, null);
        }


        /// <summary>
        /// Ends the suspend scan.
        /// </summary>
        /// <param name="asyncResult">The asynchronous result.</param>
        public virtual void EndSuspendScan(IAsyncResult asyncResult)
        {
            // Pass the result returned by BeginSuspendScan.
            AsyncHelper.EndMethod(asyncResult);
        }

        /// <summary>
        /// Suspends the scan.
        /// </summary>
        public abstract void SuspendScan();


        /// <summary>
        /// Begins the resume scan.
        /// </summary>
        /// <param name="callback">The callback.</param>
        /// <param name="state">The state.</param>
        /// <returns>Async result</returns>
        public virtual IAsyncResult BeginResumeScan(AsyncCallback callback, object state)
        {
            // Runs the subclass ResumeScan through AsyncHelper. Finish with EndResumeScan.
            return AsyncHelper.BeginMethod(ResumeScan, callback, state);
        }


        /// <summary>
        /// Begins the resume scan.
        /// </summary>
        /// <param name="callback">The callback.</param>
        /// <returns>Async result</returns>
        public virtual IAsyncResult BeginResumeScan(AsyncCallback callback)
        {
            // Same as the two-argument overload with a null user state.
            return BeginResumeScan(callback, null);
        }


        /// <summary>
        /// Ends the resume scan.
        /// </summary>
        /// <param name="asyncResult">The asynchronous result.</param>
        public virtual void EndResumeScan(IAsyncResult asyncResult)
        {
            // Pass the result returned by BeginResumeScan.
            AsyncHelper.EndMethod(asyncResult);
        }

        /// <summary>
        /// Resumes the scan.
        /// </summary>
        public abstract void ResumeScan();

        /// <summary>
        /// Gets the type of the interface.
        /// </summary>
        /// <value>The type of the interface.</value>
        public Brasatec.InterfaceType InterfaceType
        {
            // Fixed for every subclass. This base always reports itself as a scanner interface.
            get { return InterfaceTypeScanner.Scanner; }
        }


        /// <summary>
        /// Initializes a new instance of the <see cref="BrasatecScannerBase"/> class.
        /// </summary>
        /// <param name="sensor">The sensor.</param>
        protected BrasatecScannerBase(SensorBase sensor)
        {
            // The sensor is used as the sender for ScanData, ScanProgress and ScanFile events, so
            // it is what subscribers of those events receive.
            _sensor = sensor;
        }

        /// <summary>
        /// Creates the scan parameter.
        /// </summary>
        /// <returns>IScanParameter object</returns>
        public abstract IScanParameter CreateScanParameter();
    }
}
