using JetBrains.Annotations;

namespace Brimeto.Brasatec.Interfaces.Scanner
{
    /// <summary>
    /// An enum of spatial scan resolution presets that are supported by
    /// <see cref="IResolutionPreset"/>.
    /// </summary>
    [PublicAPI]
    public enum PresetType
    {
        ///<summary>
        /// Scan resolution
        ///</summary>
        Coarse,

        /// <summary>
        /// Standard scan resolution
        /// </summary>
        Standard,

        /// <summary>
        /// Fine scan resolution
        /// </summary>
        Fine,

        /// <summary>
        /// Super fine scan resolution
        /// </summary>
        SuperFine,

        // Other names of the presets above, as the app uses them.
        ptFast = Standard,
        ptSlow = Fine,
        HighDensity = Fine,
        HighSensitivity = Fine,
        Detail = Fine
    }
}
