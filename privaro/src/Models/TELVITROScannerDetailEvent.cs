using Newtonsoft.Json;
using LorbeVio;
using privaro.Constants;

namespace privaro.Models
{
    /// <summary>
    /// This class is to raise event once connected to scanner
    /// </summary>
    public class TELVITROScannerDetailEvent : Event
    {
        //Contructor
        private TELVITROScannerDetailEvent(string eventName)
        {
            GroupName = "SCANNER_DETAIL";
            EventName = eventName;
        }

        /// <summary>
        /// This method will raise an event once mobile is connected to scanner
        /// </summary>
        /// <param name="scannerSerialNumber">TX5 Scanner Serial Number</param>
        /// <param name="scannerFirmware">Scanner firmware</param>
        public static Event CreateEvent(string scannerSerialNumber, string scannerFirmware)
        {
            // The event name is fixed, so every connection reports under SCANNER_INFO.
            Event scannerDetailEvent = new TELVITROScannerDetailEvent("SCANNER_INFO");
            scannerDetailEvent.AdditionalProperties.Add("scannerSerialNumber", (scannerSerialNumber));
            // The firmware goes under the key scannerFirmwareVersion, not under the parameter
            // name.
            scannerDetailEvent.AdditionalProperties.Add("scannerFirmwareVersion",(scannerFirmware));
            return scannerDetailEvent;
        }
    }
}
