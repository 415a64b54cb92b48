using Brimeto.Brasatec.Interfaces.Scanner;

namespace privaro.Models
{
    /// <summary>
    /// A plain holder with public fields; it raises no change notices, so bindings will not see
    /// later edits.
    /// </summary>
    public class ScanStateInfo
    {
        /// <summary>
        /// Stores information about the scan operation, if any, currently in progress on the scanner.
        /// </summary>
        public ScanState scanState;
        /// <summary>
        /// Project id or the id of the scan operation can be stored here, if available, with the current scanner state.
        /// </summary>
        public int scanId;
        /// <summary>
        /// Project name if available with the current scanner state.
        /// </summary>
        public string projectName;
        /// <summary>
        /// Returns true, is the scanner state is other than <see cref="ScanState.Idle"/>, false otherwise.
        /// </summary>
        public bool IsScanInProgress => scanState != ScanState.Idle;

        /// <summary>
        /// Constructor to create object of ScanStateInfo.
        /// </summary>
        /// <param name="scanState"><see cref="ScanState"/></param>
        /// <param name="projectName">Project name string</param>
        /// <param name="scanId">Scan id</param>
        public ScanStateInfo(ScanState scanState, string  projectName = null, int scanId = -1)
        {
            this.scanState = scanState;
            this.projectName = projectName;
            this.scanId = scanId;
        }
    }
}
