/*
 * Answers the scanner interfaces as internal-storage scan management, holding a settable
 * instrument file folder and a scan id fixed at construction. The folder starts as an empty string
 * rather than null.
 */
namespace App.ScanStorage
{
    using Brimeto.Brasatec.Interfaces.Scanner;
    internal class ScanManager : Brimeto.Brasatec.Interfaces.Scanner.IManagementInternalStorage, Brimeto.Brasatec.Interfaces.Scanner.IScanManagement
    {
        private string instrumentFileFolder;
        private readonly int nextScanId;
        public ScanManager(int nextScanId)
        {
            this.InstrumentFileFolder = string.Empty;
            // Stored without range checks, so zero or negative values reach NextScanId unchanged.
            this.nextScanId = nextScanId;
        }
        public Brimeto.Brasatec.Interfaces.Scanner.ScanManageType ScanManageType
        {
            get
            {
                // Constant, so every instance reports internal storage.
                return Brimeto.Brasatec.Interfaces.Scanner.ScanManageType.InternalStorage;
            }
        }
        public string InstrumentFileFolder
        {
            get
            {
                return this.instrumentFileFolder;
            }
            set
            {
                this.instrumentFileFolder = value;
            }
        }
        public int NextScanId
        {
            get
            {
                return this.nextScanId;
            }
        }
    }
}
