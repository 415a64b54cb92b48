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
        Stopping
    }
}
