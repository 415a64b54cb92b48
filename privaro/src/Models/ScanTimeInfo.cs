namespace privaro.Models
{
    /// <summary>
    /// This structure maintains information about a scan time i.e., use requested scan time of the New Scan.
    ///<see cref="string"/> ScanTimeUnit <br/>
    ///<see cref="int"/> ScanTime
    /// </summary>
    public class ScanTimeInfo : DropdownItem
    {
        public int ScanTime;
        public string ScanTimeUnit;

        /// <summary>
        /// Built on every read from the public fields, so "30 sec" follows any later change to
        /// ScanTime or ScanTimeUnit.
        /// </summary>
        public override string Title
        {
            get
            {
                return string.Format("{0} {1}", ScanTime, ScanTimeUnit);
            }
        }

        public ScanTimeInfo(int scanTime, string timeUnit)
        {
            ScanTime = scanTime;
            ScanTimeUnit = timeUnit;
        }
    }
}
