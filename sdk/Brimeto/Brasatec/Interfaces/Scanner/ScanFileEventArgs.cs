using System;

using JetBrains.Annotations;

using Brimeto.Brasatec.Interfaces.Files;

namespace Brimeto.Brasatec.Interfaces.Scanner
{
    /// <summary>
    /// A class for scanner file event arguments
    /// </summary>
    [PublicAPI]
    public class ScanFileEventArgs : EventArgs
    {
        /// <summary>
        /// Default constructor
        /// </summary>
        public ScanFileEventArgs()
        {
        }

        /// <summary>
        /// Constructor with <see cref="ScanFileInfo"/>
        /// </summary>
        /// <param name="scanFileInfo"></param>
        public ScanFileEventArgs([NotNull]IFileInfo scanFileInfo)
        {
            // No null check here, so the NotNull contract on ScanFileInfo holds only if callers
            // honour the parameter annotation.
            ScanFileInfo = scanFileInfo;
        }

        private IFileInfo _scanFileInfo;

        /// <summary>
        /// Returns or sets the information of the scanned file(predicted path).
        /// </summary>
        [NotNull]
        public IFileInfo ScanFileInfo {
            get { return _scanFileInfo; }

            private set { _scanFileInfo = value; }
        }
    }
}
