using Newtonsoft.Json;
using LorbeVio;

namespace privaro.Models
{
    /// <summary>
    /// This class is to raise event, once user enter review scan page
    /// </summary>
    public class TELVITROScanReviewEvent : Event
    {
        private TELVITROScanReviewEvent(string eventName)
        {
            GroupName = "REVIEW_SCAN_FILE";
            EventName = eventName;
        }

        /// <summary>
        /// This method is to create event while entering review page
        /// </summary>
        public static Event CreateEvent(string eventName)
        {
            // This overload carries no properties beyond the group and event name.
            Event scanReviewEvent = new TELVITROScanReviewEvent(eventName);                                 
            return scanReviewEvent;
        }
        public static Event CreateEvent(string eventName, string stationName, bool isLeveled)
        {
            Event scanReviewEvent = new TELVITROScanReviewEvent(eventName);
            scanReviewEvent.AdditionalProperties.Add("stationName", stationName);
            // The flag is sent as "True" or "False" text, not as a bool.
            scanReviewEvent.AdditionalProperties.Add("isScanLeveled", isLeveled.ToString());
            return scanReviewEvent;
        }
        public static Event CreateEvent(string eventName, string propName, string propValue)
        {
            Event scanReviewEvent = new TELVITROScanReviewEvent(eventName);
            // The caller picks the key; a null key makes Add throw.
            scanReviewEvent.AdditionalProperties.Add(propName, propValue);
            return scanReviewEvent;
        }
    }
}
