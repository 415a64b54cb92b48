using JetBrains.Annotations;

namespace Brimeto.Brasatec.Interfaces.Scanner
{
    /// <summary>
    /// An enum of all possible scan resolution types that are supported by
    /// <see cref="IScanParameter"/>.
    /// </summary>
    [PublicAPI]
    public enum ResolutionType
    {
        /// <summary>
        /// Angular resolution
        /// </summary>
        Angular,

        /// <summary>
        /// Spatial resolution
        /// </summary>
        Spatial,

        /// <summary>
        /// Preset angles resolution
        /// </summary>
        PresetAngles,

        /// <summary>
        /// Preset spatials resolution
        /// </summary>
        PresetSpatials,

        /// <summary>
        /// Time based resolution
        /// </summary>
        TimeBased,

        /// <summary>
        /// Speed resolution
        /// </summary>
        Speed,

        /// <summary>
        /// Preset speed resolution
        /// </summary>
        PresetSpeed,

        // Other names of the types above, as other SDK revisions and the app use them.
        PresetAngular = PresetAngles,
        rtPreset = PresetSpatials,
    }
}
