using System;

using JetBrains.Annotations;

namespace Brimeto.Brasatec.Interfaces.Scanner
{
    /// <summary>
    /// An interface for specifying vertical speed resolutions.
    /// </summary>
    [PublicAPI]
    public interface IResolutionSpeed : IScanResolution, IEquatable<IScanResolution>
    {
        /// <summary>
        /// Frequency in hertz (Hz).
        /// </summary>
        /// <value>
        /// Frequency in hertz (Hz)
        /// </value>
        double Frequency { get; set; }

        /// <summary>
        /// Frequency value in hertz (Hz)
        /// </summary>
        /// <value>
        /// Frequency Min in hertz (Hz)
        /// </value>
        double FrequencyMin { get; }

        /// <summary>
        /// Frequency value in hertz (Hz)
        /// </summary>
        /// <value>
        /// Frequency Max in hertz (Hz)
        /// </value>
        double FrequencyMax { get; }

        /// <summary>
        /// Vertical speed value - in hertz (Hz)
        /// </summary>
        /// <value>
        /// Vertical Speed in hertz (Hz)
        /// </value>
        double VerticalSpeed { get; set; }

        /// <summary>
        /// Vertical Speed Min value – in hertz (Hz)
        /// </summary>
        /// <value>
        /// Vertical Speed Min in hertz (Hz)
        /// </value>
        double VerticalSpeedMin { get; }

        /// <summary>
        /// Vertical Speed Max value – in Hz
        /// </summary>
        /// <value>
        /// Vertical Speed Max in hertz (Hz)
        /// </value>
        double VerticalSpeedMax { get; }
    }
}
