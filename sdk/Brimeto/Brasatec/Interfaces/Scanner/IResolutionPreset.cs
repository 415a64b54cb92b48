using System;
using System.Collections.Generic;

using JetBrains.Annotations;

namespace Brimeto.Brasatec.Interfaces.Scanner
{
    /// <summary>
    /// An interface for specifying scan resolution presets. The spatial intervals
    /// refer to the distance between two adjacent points on the object being scanned.
    /// </summary>
    [PublicAPI]
    public interface IResolutionPreset : IScanResolution, IEquatable<IScanResolution>
    {
        /// <summary>
        /// Retrieves a collection containing the supported preset types.
        /// </summary>
        /// <value>
        /// A collection containing the supported preset types.
        /// </value>
        /// <seealso cref="IResolutionPreset.PresetType"/>
        IEnumerable<PresetType> ListSupportedPresetTypes { get; }

        /// <summary>
        /// Returns or sets the preset level. One of the values from the <see cref="ListSupportedPresetTypes"/> collection
        /// should be used.
        /// </summary>
        /// <value>
        /// Value for the preset level.
        /// </value>
        PresetType PresetType { get; set; }

        /// <summary>
        /// Retrieves a collection containing the supported sublevels.
        /// </summary>
        /// <value>
        /// A collection containing the supported sublevels.
        /// </value>
        /// <seealso cref="IResolutionPreset.SubLevel"/>
        IEnumerable<int> ListSupportedSubLevel { get; }

        /// <summary>
        /// Returns or sets the sublevel. One of the values from the <see cref="ListSupportedSubLevel"/> collection
        /// should be used.
        /// </summary>
        /// <value>
        /// Value for the sublevel.
        /// </value>
        int SubLevel { get; set; }
    }
}
