using System;

using JetBrains.Annotations;

using Brimeto.Brasatec.Interfaces.Utilities.Time;

namespace Brimeto.Brasatec.Interfaces.Scanner
{
    /// <summary>
    /// A class for scan status event args
    /// </summary>
    [PublicAPI]
    public class ScanStatusEventArgs : EventArgs
    {
        /// <summary>
        /// Default constructor
        /// </summary>
        public ScanStatusEventArgs()
        {
            // Estimate is null after default construction, contrary to the NotNull annotation on
            // the property.
            Estimate = null;
            PercentageDone = 0;
        }

        /// <summary>
        /// Constructor with <see cref="IScanEstimate"/> and percentage
        /// </summary>
        /// <param name="scanEstimate"></param>
        /// <param name="percentage"></param>
        public ScanStatusEventArgs([NotNull]IScanEstimate scanEstimate, double percentage)
        {
            // Null is rejected here because the percentage-only constructor exists for that case.
            if (scanEstimate == null)
            {
                throw new ArgumentNullException("scanEstimate", "Use another constructor");
            }
            // Same 0 to 1 fraction rule as ScanProgressEventArgs; 1 is allowed and means complete.
            if (percentage < 0 || percentage > 1)
            {
                throw new ArgumentOutOfRangeException("percentage", "Should be between 0 and 1");
            }

            Estimate = scanEstimate;
            PercentageDone = percentage;
        }

        /// <summary>
        /// Constructor with percentage
        /// </summary>
        /// <param name="percentage"></param>
        public ScanStatusEventArgs([NotNull]double percentage)
        {
            if (percentage < 0 || percentage > 1)
            {
                throw new ArgumentOutOfRangeException("percentage", "Should be between 0 and 1");
            }

            // Without an estimate only the fraction is reported; callers must handle a null
            // Estimate.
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
            get {
                return _estimate;
            }

            private set {
                _estimate = value;
            }
        }

        /// <summary>
        /// Returns or sets the percentage of scan status
        /// </summary>
        public double PercentageDone {
            get {
                return _percentage;
            }

            private set {
                _percentage = value;
            }
        }
    }
}
