namespace Brimeto.Brasatec.Interfaces.Scanner
{
    /// <summary>
    /// A interface for download option
    /// </summary>
    public interface IDownloadOption
    {
        /// <summary>
        /// Returns or sets the folder for downloading file
        /// </summary>
        /// <value>
        /// Name of the download file folder
        /// </value>
        string DownloadFileFolder { get; set; }

        /// <summary>
        /// Returns or sets the auto download file
        /// </summary>
        /// <value>
        /// Is to auto download the file
        /// </value>
        bool AutoDownloadFile { get; set; }
    }
}
