using Newtonsoft.Json;
using LorbeVio;

namespace privaro.Models
{
    /// <summary>
    /// This class is to raise scan event for application
    /// </summary>
    public class TELVITROScanEvent : Event
    {
        private TELVITROScanEvent(string eventName)
        {
            GroupName = "SCAN_FEATURE";
            EventName = eventName;
        }

        /// <summary>
        /// This method is to create scan event 
        /// </summary>
        /// <param name="eventName">define eventName <see cref="Constants.TELVITROConstants"/></param>
        public static Event CreateEvent(string eventName, string scanSessionId, string scanId)
        {
            Event scanEvent = new TELVITROScanEvent(eventName);
            // Both ids are strings; scanId is added before scanSessionId, while the parameters
            // come in the other order.
            scanEvent.AdditionalProperties.Add("scanId", scanId);
            scanEvent.AdditionalProperties.Add("scanSessionId", scanSessionId);
            return scanEvent;
        }
    }
}
