using Newtonsoft.Json;
using LorbeVio;

namespace privaro.Models
{
    /// <summary>
    /// This class is to raise events during establishing and terminating connection with scanner
    /// </summary>
    public class TELVITROScannerConnectionEvent : Event
    {
        private TELVITROScannerConnectionEvent(string eventName)
        {
            GroupName = "SCANNER_CONNECTION";
            EventName = eventName;
        }

        /// <summary>
        /// This method is to create scanner connection event 
        /// </summary>
        /// <param name="eventName">define eventName <see cref="Constants.TELVITROConstants"/></param>
        /// <param name="propName">empty string or null can't be passed</param>
        /// <param name="propValue">define the value of propName</param>
        public static Event CreateEvent(string eventName, string propName, string propValue)
        {
            Event scannerConnectionEvent = new TELVITROScannerConnectionEvent(eventName);
            // propName is the dictionary key, so a null key makes Add throw; the empty string is a
            // legal key.
            scannerConnectionEvent.AdditionalProperties.Add(propName, propValue);
            return scannerConnectionEvent;
        }
    }
}
