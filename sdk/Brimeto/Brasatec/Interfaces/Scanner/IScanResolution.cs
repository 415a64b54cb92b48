using System;

using JetBrains.Annotations;

namespace Brimeto.Brasatec.Interfaces.Scanner
{
    /// <summary>
    /// An interface for specifying scan resolution.
    /// </summary>
    [PublicAPI]
    public interface IScanResolution : IEquatable<IScanResolution>
    {
        /// <summary>
        /// Retrieves the type of scan resolution,  supported by the <see cref="IScanParameter"/>.
        /// </summary>
        /// <value>
        /// Resolution type of the scanner parameter.
        /// </value>
        ResolutionType ResolutionType { get; }
    }
}
