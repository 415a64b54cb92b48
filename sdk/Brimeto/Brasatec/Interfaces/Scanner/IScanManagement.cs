using JetBrains.Annotations;

namespace Brimeto.Brasatec.Interfaces.Scanner
{
    /// <summary>
    /// A general normalized scan manager.
    /// </summary>
    [PublicAPI]
    public interface IScanManagement
    {
        /// <summary>
        /// Retrieves the type of storage management.
        /// </summary>
        /// <value>
        /// Type of storage management.
        /// </value>
        ScanManageType ScanManageType { get; }
    }
}
