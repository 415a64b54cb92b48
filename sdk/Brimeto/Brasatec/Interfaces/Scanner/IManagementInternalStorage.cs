namespace Brimeto.Brasatec.Interfaces.Scanner
{
    /// <summary>
    /// An interface for management of internal storage.
    /// </summary>
    public interface IManagementInternalStorage : IScanManagement
    {
        /// <summary>
        /// Returns or sets Instrument file folder
        /// </summary>
        /// <value>
        /// A instrument file folder <see cref="string"/>
        /// </value>
        string InstrumentFileFolder { get; set; }

        /// <summary>
        /// Retrieves the next scan id.
        /// </summary>
        /// <value>
        /// Next scan id.
        /// </value>
        int NextScanId { get; }
    }
}
