using System;

using JetBrains.Annotations;

namespace Brimeto.Brasatec.Interfaces.Scanner
{
    /// <summary>
    /// An interface for specifying angular scan resolution values. The angular intervals
    /// refer to the horizontal angular interval that is used during the scan.
    /// </summary>
    [PublicAPI]
    public interface IResolutionAngular : IScanResolution, IEquatable<IScanResolution>
    {
        /// <summary>
        /// Returns or sets the angular interval.
        /// </summary>
        /// <value>
        /// Value for the angular interval.
        /// </value>
        SphericalAngles IntervalInRadian { get; set; }

        /// <summary>
        /// Retrieves the minimum of the angular resolution.
        /// </summary>
        /// <value>
        /// Minimum angular interval.
        /// </value>
        SphericalAngles ResolutionMin { get; }

        /// <summary>
        /// Retrieves the maximum of the angular resolution.
        /// </summary>
        /// <value>
        /// Maximum angular interval.
        /// </value>
        SphericalAngles ResolutionMax { get; }
    }
}
