using Newtonsoft.Json;
using LorbeVio;

namespace privaro.Models
{
    /// <summary>
    /// This class is to raise event, once user enter review scan page
    /// </summary>
    public class TELVITROScanImageGallleryEvent : Event
    {
        /// <summary>
        /// The group name is separate from the scan review group even though the summary text
        /// matches it.
        /// </summary>
        private TELVITROScanImageGallleryEvent(string eventName)
        {
            GroupName = "REVIEW_SCAN_IMAGE_GALLERY";
            EventName = eventName;
        }

        /// <summary>
        /// This method is to create event while entering review page
        /// </summary>
        public static Event CreateEvent(string eventName)
        {
            Event scanImageReviewEvent = new TELVITROScanImageGallleryEvent(eventName);
            return scanImageReviewEvent;
        }

        public static Event CreateEvent(string eventName, string stationName)
        {
            Event scanImageReviewEvent = new TELVITROScanImageGallleryEvent(eventName);
            // The station name is the only property added in this overload.
            scanImageReviewEvent.AdditionalProperties.Add("stationName", stationName);
            return scanImageReviewEvent;
        }
    }
}
