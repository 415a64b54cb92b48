namespace Brimeto.Brasatec.Interfaces.Scanner
{
    /// <summary>
    /// An interface for management of external storage.
    /// </summary>
    public interface IManagementExternalStorage : IScanManagement
    {
        /// <summary>
        /// Returns or sets scan file folder
        /// </summary>
        /// <value>
        /// A scan file folder <see cref="string"/>
        /// </value>
        string ScanFileFolder { get; set; }
    }
}
