using JetBrains.Annotations;

using Brimeto.Brasatec.Interfaces.Utilities.Time;

namespace Brimeto.Brasatec.Interfaces.Scanner
{
    /// <summary>
    /// An interface to determine the incidents in the scan - how long it should take and how many points
    /// are predicted.
    /// </summary>
    [PublicAPI]
    public interface IScanEstimate
    {
        /// <summary>
        /// Retrieves an estimation object.
        /// </summary>
        /// <value>
        /// Estimation object.
        /// </value>
        [NotNull]
        ITimeEstimate TimeEstimate { get; }

        /// <summary>
        /// Retrieves a number of missing points.
        /// </summary>
        /// <value>
        /// Number of points.
        /// </value>
        int PointsNumberRemaining { get; }

        /// <summary>
        /// Retrieves the number of recorded points.
        /// </summary>
        /// <value>
        /// Number of points.
        /// </value>
        int PointsNumberScanned { get; }

        /// <summary>
        /// Retrieves the number of total predicted points.
        /// </summary>
        /// <value>
        /// Number of points.
        /// </value>
        int PointsNumberPredicted { get; }
    }
}
