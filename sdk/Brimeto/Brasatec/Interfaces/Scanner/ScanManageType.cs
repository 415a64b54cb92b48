using JetBrains.Annotations;

namespace Brimeto.Brasatec.Interfaces.Scanner
{
    /// <summary>
    /// An enum of manage types that are supported by <see cref="IManagementInternalStorage"/>
    /// and <see cref="IManagementExternalStorage"/>.
    /// </summary>
    [PublicAPI]
    public enum ScanManageType
    {
        /// <summary>
        /// Internal storage management
        /// </summary>
        InternalStorage,

        /// <summary>
        /// External storage management
        /// </summary>
        ExternalStorage,

        // Other name of InternalStorage, as the app uses it.
        Internal = InternalStorage
    }
}
