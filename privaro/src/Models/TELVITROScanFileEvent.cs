using Newtonsoft.Json;
using LorbeVio;

namespace privaro.Models
{
    //Event get's logged once file download has started after user initiate the download
    //for multi select image operation, event will get generate for each selected file
    public class TELVITROScanFileEvent : Event
    {
        private TELVITROScanFileEvent(string eventName)
        {
            GroupName = "SCAN_FILE_MANAGEMENT";
            EventName = eventName;
        }

        public static Event CreateEvent(string eventName, string scanFileName)
        {
            Event scanFileEvent = new TELVITROScanFileEvent(eventName);
            scanFileEvent.AdditionalProperties.Add("scanFileName", scanFileName);
            return scanFileEvent;
        }
    }
}
