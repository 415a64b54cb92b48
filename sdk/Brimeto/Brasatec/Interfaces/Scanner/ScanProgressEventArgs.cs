using System;

using JetBrains.Annotations;

using Brimeto.Brasatec.Interfaces.Utilities.Time;

namespace Brimeto.Brasatec.Interfaces.Scanner
{
    /// <summary>
    /// A class for scan progress event args
    /// </summary>
    [PublicAPI]
    public class ScanProgressEventArgs : EventArgs
    {
        /// <summary>
        /// Default constructor
        /// </summary>
        public ScanProgressEventArgs()
        {
            // Estimate stays null here despite the NotNull annotation on the property; handlers
            // must check for it.
            Estimate = null;
            PercentageDone = 0;
        }

        /// <summary>
        /// Constructor with <see cref="IScanEstimate"/> and percentage
        /// </summary>
        /// <param name="scanEstimate"></param>
        /// <param name="percentage"></param>
        public ScanProgressEventArgs([NotNull] IScanEstimate scanEstimate, double percentage)
        {
            if (scanEstimate == null)
            {
                throw new ArgumentNullException("scanEstimate", "Use another constructor.");
            }

            // Progress is a fraction, not a percent: 0.25 means a quarter done, and 25 would
            // throw.
            if (percentage < 0 || percentage > 1)
            {
                throw new ArgumentOutOfRangeException("percentage", "Should be between 0 and 1.");
            }

            Estimate = scanEstimate;
            PercentageDone = percentage;
        }

        /// <summary>
        /// Constructor with percentage
        /// </summary>
        /// <param name="percentage"></param>
        public ScanProgressEventArgs([NotNull] double percentage)
        {
            if (percentage < 0 || percentage > 1)
            {
                throw new ArgumentOutOfRangeException("percentage", "Should be between 0 and 1.");
            }

            // The percentage-only path also leaves Estimate null, so only the estimate constructor
            // guarantees a value.
            Estimate = null;
            PercentageDone = percentage;
        }

        private IScanEstimate _estimate;
        private double _percentage;

        /// <summary>
        /// Returns or sets the <see cref="IScanEstimate"/>
        /// </summary>
        [NotNull]
        public IScanEstimate Estimate {
            get { return _estimate; }

            private set { _estimate = value; }
        }

        /// <summary>
        /// Returns or sets the percentage of scan progress
        /// </summary>
        public double PercentageDone {
            get { return _percentage; }

            private set { _percentage = value; }
        }
    }
}
