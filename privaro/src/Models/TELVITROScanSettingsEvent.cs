using Newtonsoft.Json;
using LorbeVio;

namespace privaro.Models
{
    /// <summary>
    /// This class is to raise event while exiting Scan Settings view
    /// </summary>
    public class TELVITROScanSettingsEvent : Event
    {
        //Contructor
        private TELVITROScanSettingsEvent(string eventName)
        {
            GroupName = "SCAN_SETTINGS";
            EventName = eventName;
        }

        /// <summary>
        /// This method is to create event at the time of exiting Scan Settings view
        /// </summary>
        /// <param name="isImageEnabled">true/false</param>
        /// <param name="isHDR">true/false</param>
        /// <param name="scanTime">Selected value</param>
        /// <param name="scanMode">Selected value</param>
        /// <param name="whiteBalanceMode">Selected value</param>
        public static Event CreateEvent(bool isImageEnabled, bool isHDR, string scanTime, string scanMode, string whiteBalanceMode)
        {
            // The event name is fixed inside this method, so callers cannot choose it.
            Event scanSettingsEvent = new TELVITROScanSettingsEvent("SCAN_SETTINS_SAVE");
            // Both flags are sent as "True" or "False" text under fixed keys; the HDR flag uses
            // the key isHDRON.
            scanSettingsEvent.AdditionalProperties.Add("isImageEnabled", isImageEnabled.ToString());
            scanSettingsEvent.AdditionalProperties.Add("isHDRON", isHDR.ToString());
            scanSettingsEvent.AdditionalProperties.Add("scanTime", (scanTime));
            scanSettingsEvent.AdditionalProperties.Add("scanMode", (scanMode));
            scanSettingsEvent.AdditionalProperties.Add("whiteBalanceMode", (whiteBalanceMode));
            return scanSettingsEvent;
        }
    }
}
