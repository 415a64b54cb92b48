using System;

using JetBrains.Annotations;

using Brimeto.Brasatec.Interfaces.Scanner.Points;
using Brimeto.Brasatec.Interfaces.Utilities.Point;

namespace Brimeto.Brasatec.Interfaces.Scanner
{
    /// <summary>
    /// An interface for managing, controlling, and monitoring a scan.
    /// </summary>
    [PublicAPI]
    public interface IBrasatecScanner : IBrasatecInterface
    {
        /// <summary>
        /// An event handler that advances to the newly recorded scan points
        /// when they are available. It is only fired after <see cref="IBrasatecScanner.BeginStartScan(IScanParameter, AsyncCallback, object)"/>
        /// was successfully executed and before the scan is stopped.
        /// </summary>
        event EventHandler<ScanDataEventArgs> ScanData;

        /// <summary>
        /// An event handler that supplies detailed information about the scan progress.
        /// The progress can be followed in traditional percentage. This event is fired every second
        /// and the transmitted value can change during the scan, because
        /// the number of predicted points can increase. The total percentage
        /// value, given by all three parameters
        /// <see cref="IScanEstimate.PointsNumberPredicted"/>,
        /// <see cref="IScanEstimate.PointsNumberRemaining"/>, and
        /// <see cref="IScanEstimate.PointsNumberScanned"/>, is however not changing.
        /// </summary>
        event EventHandler<ScanProgressEventArgs> ScanProgress;

        /// <summary>
        /// An event handler that is fired whenever <see cref="IBrasatecScanner.ScanningState"/> is
        /// changed.
        /// </summary>
        event EventHandler<ScanStateChangeEventArgs> ScanStateChanged;

        /// <summary>
        /// An event handler that advances the path of the new files,
        /// <see cref="IManagementInternalStorage.InstrumentFileFolder"/> and
        /// <see cref="IManagementExternalStorage.ScanFileFolder"/>, depending on the used manage type,
        /// after scan file writing is complete. At the same time, the file name stays unknown.
        /// </summary>
        event EventHandler<ScanFileEventArgs> ScanFile;

        /// <summary>
        /// Retrieves the current scanning state.
        /// </summary>
        /// <value>
        /// Scanning state.
        /// </value>
        ScanState ScanningState { get; }

        /// <summary>
        /// Starts the scan.
        /// </summary>
        /// <param name="scanParameter">
        /// Parameter of the scan.
        /// </param>
        /// <exception cref="InstrumentNotReadyException"> The instrument is not ready of the scan. </exception>
        void StartScan([NotNull] IScanParameter scanParameter);

        /// <summary>
        /// Begins an asynchronous operation to start the scan.
        /// </summary>
        /// <param name="scanParameter">
        /// Parameter of the scan.
        /// </param>
        /// <param name="callback">
        /// Function that called at the end of async operation.
        /// </param>
        /// <param name="state">
        /// Object that contains information about the asynchronous operation.
        /// </param>
        /// <returns>
        /// An object that stores state information for this asynchronous operation.
        /// </returns>
        /// <remarks>
        ///   <para>End must be invoked.</para>
        /// </remarks>
        [NotNull]
        IAsyncResult BeginStartScan([NotNull] IScanParameter scanParameter, [CanBeNull] AsyncCallback callback, [CanBeNull] object state);

        /// <summary>
        /// Begins an asynchronous operation to start the scan without using state.
        /// </summary>
        /// <param name="scanParameter">
        /// Parameter of the scan.
        /// </param>
        /// <param name="callback">
        /// Function that called at the end of async operation.
        /// </param>
        /// <returns>
        /// An object that stores state information for this asynchronous operation.
        /// </returns>
        /// <remarks>
        ///   <para>End must be invoked.</para>
        /// </remarks>
        [NotNull]
        IAsyncResult BeginStartScan([NotNull] IScanParameter scanParameter, [CanBeNull] AsyncCallback callback);

        /// <summary>
        /// Ends a pending asynchronous scan start.
        /// </summary>
        /// <param name="asyncResult">
        /// An <see cref="IAsyncResult"/> that represents the pending request.
        /// </param>
        void EndStartScan([NotNull] IAsyncResult asyncResult);

        /// <summary>
        /// Stops the current scan.
        /// </summary>
        /// <exception cref="NotBusyException">
        ///  Indicates the big <see cref="IBrasatecScanner"/> was not in suspend, start, resume, stop or scanning state while starting.
        /// </exception> 
        void StopScan();

        /// <summary>
        /// Begins an asynchronous operation to stop the current scan.
        /// </summary>
        /// <param name="callback">
        /// Function that called at the end of async operation.
        /// </param>
        /// <param name="state">
        /// Object that contains information about the asynchronous operation.
        /// </param>
        /// <returns>
        /// An object that stores state information for this asynchronous operation.
        /// Returns the <see cref="IAsyncResult"/> that represents the status of the asynchronous operation.
        /// </returns>
        /// <exception cref="NotBusyException">
        ///  Indicates the big <see cref="IBrasatecScanner"/> was not in suspend, start, resume, stop or scanning state while starting.
        /// </exception> 
        /// <remarks>
        ///   <para>End must be invoked.</para>
        /// </remarks>
        [NotNull]
        IAsyncResult BeginStopScan([CanBeNull] AsyncCallback callback, [CanBeNull] object state);

        /// <summary>
        /// Begins an asynchronous operation to stop the current scan without using state.
        /// </summary>
        /// <param name="callback">
        /// Function that called at the end of async operation.
        /// </param>
        /// <returns>
        /// An object that stores state information for this asynchronous operation.
        /// Returns the <see cref="IAsyncResult"/> that represents the status of the asynchronous operation.
        /// </returns>
        /// <exception cref="NotBusyException">
        ///  Indicates the big <see cref="IBrasatecScanner"/> was not in suspend, start, resume, stop or scanning state while starting.
        /// </exception> 
        /// <remarks>
        ///   <para>End must be invoked.</para>
        /// </remarks>
        [NotNull]
        IAsyncResult BeginStopScan([CanBeNull] AsyncCallback callback);

        /// <summary>
        /// Ends a pending asynchronous scan stop.
        /// </summary>
        /// <param name="asyncResult">
        /// An <see cref="IAsyncResult"/> that represents the pending request.
        /// </param>
        void EndStopScan([NotNull] IAsyncResult asyncResult);

        /// <summary>
        /// Suspends the current scan.
        /// </summary>
        /// <exception cref="NotBusyException">
        ///  Indicates the big <see cref="IBrasatecScanner"/> was not in suspend, start, resume, stop or scanning state while starting.
        /// </exception> 
        void SuspendScan();

        /// <summary>
        /// Begins an asynchronous operation to suspend the current scan.
        /// </summary>
        /// <param name="callback">
        /// Function that called at the end of async operation.
        /// </param>
        /// <param name="state">
        /// Object that contains information about the asynchronous operation.
        /// </param>
        /// <returns>
        /// An object that stores state information for this asynchronous operation.
        /// </returns>
        /// <remarks>
        ///   <para>End must be invoked.</para>
        /// </remarks>
        [NotNull]
        IAsyncResult BeginSuspendScan([CanBeNull] AsyncCallback callback, [CanBeNull] object state);

        /// <summary>
        /// Begins an asynchronous operation to suspend the scan without using state.
        /// </summary>
        /// <param name="callback">
        /// Function that called at the end of async operation.
        /// </param>
        /// <returns>
        /// An object that stores state information for this asynchronous operation.
        /// </returns>
        /// <remarks>
        ///   <para>End must be invoked.</para>
        /// </remarks>
        [NotNull]
        IAsyncResult BeginSuspendScan([CanBeNull] AsyncCallback callback);

        /// <summary>
        /// Ends a pending asynchronous scan suspend.
        /// </summary>
        /// <param name="asyncResult">
        /// An <see cref="IAsyncResult"/> that represents the pending request.
        /// </param>
        void EndSuspendScan([NotNull] IAsyncResult asyncResult);

        /// <summary>
        /// Resumes the last suspended scan.
        /// </summary>
        /// <exception cref="NotBusyException">
        ///  Indicates the big <see cref="IBrasatecScanner"/> was not in  or resume suspend state while resuming.
        /// </exception> 
        void ResumeScan();

        /// <summary>
        /// Begins an asynchronous operation to resume the suspended scan.
        /// </summary>
        /// <param name="callback">
        /// Function that called at the end of async operation.
        /// </param>
        /// <param name="state">
        /// Object that contains information about the asynchronous operation.
        /// </param>
        /// <returns>
        /// <see cref="IAsyncResult"/> that represents the status of the asynchronous operation.
        /// </returns>
        /// <exception cref="NotBusyException">
        ///  Indicates the big <see cref="IBrasatecScanner"/> was not in  or resume suspend state while resuming.
        /// </exception> 
        /// <remarks>
        ///   <para>End must be invoked.</para>
        /// </remarks>
        [NotNull]
        IAsyncResult BeginResumeScan([CanBeNull] AsyncCallback callback, [CanBeNull] object state);

        /// <summary>
        /// Begins an asynchronous operation to resume the scan without using state.
        /// </summary>
        /// <param name="callback">
        /// Function that called at the end of async operation.
        /// </param>
        /// <returns>
        /// An object that stores state information for this asynchronous operation.
        /// </returns>
        /// <exception cref="NotBusyException">
        ///  Indicates the big <see cref="IBrasatecScanner"/> was not in  or resume suspend state while resuming.
        /// </exception> 
        /// <remarks>
        ///   <para>End must be invoked.</para>
        /// </remarks>
        [NotNull]
        IAsyncResult BeginResumeScan([CanBeNull]AsyncCallback callback);

        /// <summary>
        /// Ends a pending asynchronous scan resume.
        /// </summary>
        /// <param name="asyncResult">
        /// A <see cref="IAsyncResult"/> that represents the pending request.
        /// </param>
        void EndResumeScan([NotNull] IAsyncResult asyncResult);

        /// <summary>
        /// Creates the scan parameter.
        /// </summary>
        /// <returns>
        /// Interface for managing all scan parameters.
        /// </returns>
        [NotNull]
        IScanParameter CreateScanParameter();
    }
}
