namespace Brimeto.Brasatec.Driver.CSharpDrivers.XSeries.Implementation
{
    /// <summary>
    /// Holds the auto-download settings for scan management files. Neither property checks the
    /// other, so a folder can be set while AutoDownloadFile stays false.
    /// </summary>
    public class DownloadOption : Brimeto.Brasatec.Interfaces.Scanner.IDownloadOption
    {
        private bool autoDownloadFile;
        private string downloadFileFolder;
        public DownloadOption()
        {
        }
        /// <summary>
        /// Automatically download the file.
        /// For scan management file downloads only.
        /// </summary>
        public bool AutoDownloadFile
        {
            get
            {
                return this.autoDownloadFile;
            }
            set
            {
                this.autoDownloadFile = value;
            }
        }
        /// <summary>
        /// If a value is specified, attempts to automatically
        /// download the file to the instrument file folder to the folder
        /// specified.
        /// Only valid if AutoDownloadFile = true.
        /// </summary>
        public string DownloadFileFolder
        {
            get
            {
                return this.downloadFileFolder;
            }
            set
            {
                // Stored as given, with no validation. Null, empty or unchecked paths are all
                // accepted here.
                this.downloadFileFolder = value;
            }
        }
    }
}
