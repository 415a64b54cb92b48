using JetBrains.Annotations;

namespace Brimeto.Brasatec.Interfaces.Scanner
{
    /// <summary>
    /// An enumeration of the supported states of the brasatecScanner.
    /// </summary>
    [PublicAPI]
    public enum ScanState
    {
        /// <summary>
        /// Idle state
        /// </summary>
        Idle,

        /// <summary>
        /// Scan starting state
        /// </summary>
        Starting,

        /// <summary>
        /// Scan running state
        /// </summary>
        Running,

        /// <summary>
        /// Scan Post processing state
        /// </summary>
        PostProcessing,

        /// <summary>
        /// Scan suspending state
        /// </summary>
        Suspending,

        /// <summary>
        /// Scan suspened state
        /// </summary>
        Suspended,

        /// <summary>
        /// Scan resuming state
        /// </summary>
        Resuming,

        /// <summary>
        /// Scan stopping state
        /// </summary>
        Stopping,

        /// <summary>
        /// Scan completed, scanner ready
        /// </summary>
        Ready,

        /// <summary>
        /// Scan stopped on request and completed
        /// </summary>
        CancelCompleted,

        /// <summary>
        /// Capturing images
        /// </summary>
        Capturing,

        // Other names of the states above, as other SDK revisions and the app use them.
        Scanning = Running,
        Moving = Running,
        Started = Starting,
        Initialising = Starting,
        Pausing = Suspending,
        Paused = Suspended,
        Cancelling = Stopping,
        Finished = Ready,
        Imaging = Capturing,
        SCANNER_IDLE = Idle,
        SCANNER_STOPPING = Stopping
    }
}
