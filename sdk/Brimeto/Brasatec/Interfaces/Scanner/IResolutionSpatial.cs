using System;

using JetBrains.Annotations;

namespace Brimeto.Brasatec.Interfaces.Scanner
{
    /// <summary>
    /// An interface for specifying spatial scan resolution values. The spatial intervals
    /// refer to the distance in meters between two adjacent points of the scan.
    /// </summary>
    [PublicAPI]
    public interface IResolutionSpatial : IScanResolution, IEquatable<IScanResolution>
    {
        /// <summary>
        /// Returns or sets the spatial interval in meters.
        /// </summary>
        /// <value>
        /// Value for the spatial interval.
        /// </value>
        double IntervalInMeter { get; set; }

        /// <summary>
        /// Retrieves the minimum of the spatial resolution in meters.
        /// </summary>
        /// <value>
        /// Minimum spatial interval.
        /// </value>
        double ResolutionMin { get; }

        /// <summary>
        /// Retrieves the maximum of the spatial resolution in meters.
        /// </summary>
        /// <value>
        /// Maximum spatial interval.
        /// </value>
        double ResolutionMax { get; }
    }
}
