using System;

using JetBrains.Annotations;

namespace Brimeto.Brasatec.Interfaces.Scanner
{
    /// <summary>
    /// An interface for specifying time base scan resolution value. The time-based resolution
    /// defines the time used for scanning the total field of view of the instrument.
    /// </summary>
    [PublicAPI]
    public interface IResolutionTimeBased : IScanResolution, IEquatable<IScanResolution>
    {
        /// <summary>
        /// Returns or sets the time limit.
        /// </summary>
        /// <value>
        /// Value for the time limit.
        /// </value>
        TimeSpan TimeLimit { get; set; }

        /// <summary>
        /// Retrieves the minimum time limit.
        /// </summary>
        /// <value>
        /// Minimum time limit.
        /// </value>
        TimeSpan TimeLimitMin { get; }

        /// <summary>
        /// Retrieves the maximum time limit.
        /// </summary>
        /// <value>
        /// Maximum time limit.
        /// </value>
        TimeSpan TimeLimitMax { get; }
    }
}
