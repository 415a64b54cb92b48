namespace Brimeto.Brasatec.DriverCommon.Interfaces.Scanner
{
    using Brimeto.Brasatec.Interfaces.Scanner;
    using Brimeto.Brasatec.Interfaces.Utilities.Time;

    /// <summary>
    /// Scan estimate contract
    /// </summary>
    public class ScanEstimate : IScanEstimate
    {
        /// <summary>
        /// The time estimate
        /// </summary>
        private ITimeEstimate timeEstimate;
        
        /// <summary>
        /// The points number remaining
        /// </summary>
        private int pointsNumberRemaining;

        /// <summary>
        /// The points number scanned
        /// </summary>
        private int pointsNumberScanned;

        /// <summary>
        /// The points number predicted
        /// </summary>
        private int pointsNumberPredicted;

        /// <summary>
        /// Initializes a new instance of the <see cref="ScanEstimate"/> class.
        /// </summary>
        /// <param name="timeEstimate">The time estimate.</param>
        /// <param name="scanned">The scanned.</param>
        /// <param name="remaining">The remaining.</param>
        /// <param name="predicted">The predicted.</param>
        public ScanEstimate(TimeEstimate timeEstimate, int scanned, int remaining, int predicted)
        {
            // Takes the concrete TimeEstimate but stores it as ITimeEstimate, so callers of this
            // constructor must build a TimeEstimate; no count is checked, so scanned, remaining
            // and predicted need not add up.
            this.TimeEstimate = timeEstimate;
            this.PointsNumberScanned = scanned;
            this.PointsNumberRemaining = remaining;
            this.PointsNumberPredicted = predicted;
        }

        public ScanEstimate(System.TimeSpan predictedTime, int predictedPoints)
        {
            // Remaining stays 0 here rather than equal to predictedPoints, so a fresh estimate
            // reports nothing left to scan until a full set of values replaces it.
            this.TimeEstimate = new TimeEstimate(predictedTime);
            this.PointsNumberScanned = 0;
            this.PointsNumberRemaining = 0;
            this.PointsNumberPredicted = predictedPoints;
        }

        public ScanEstimate()
        {
            // An empty TimeEstimate is created so TimeEstimate is not null on a default instance,
            // unlike the first constructor, which stores whatever it is given.
            this.TimeEstimate = new TimeEstimate();
            this.PointsNumberScanned = 0;
            this.PointsNumberRemaining = 0;
            this.PointsNumberPredicted = 0;
        }

        /// <summary>
        /// Gets the time estimate.
        /// </summary>
        /// <value>
        /// The time estimate.
        /// </value>
        public ITimeEstimate TimeEstimate
        {
            get
            {
                return this.timeEstimate;
            }

            // All setters are private, so an instance cannot change after construction; new
            // progress means a new ScanEstimate.
            private set
            {
                this.timeEstimate = value;
            }
        }

        /// <summary>
        /// Gets the points number remaining.
        /// </summary>
        /// <value>
        /// The points number remaining.
        /// </value>
        public int PointsNumberRemaining
        {
            get
            {
                return this.pointsNumberRemaining;
            }

            private set
            {
                this.pointsNumberRemaining = value;
            }
        }

        /// <summary>
        /// Gets the points number scanned.
        /// </summary>
        /// <value>
        /// The points number scanned.
        /// </value>
        public int PointsNumberScanned
        {
            get
            {
                return this.pointsNumberScanned;
            }

            private set
            {
                this.pointsNumberScanned = value;
            }
        }

        /// <summary>
        /// Predicted total of points for the whole job, set by the second constructor from
        /// predictedPoints and 0 for an empty estimate.
        /// </summary>
        public int PointsNumberPredicted
        {
            get
            {
                return this.pointsNumberPredicted;
            }

            private set
            {
                this.pointsNumberPredicted = value;
            }
        }
    }
}
