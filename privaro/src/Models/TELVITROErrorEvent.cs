using Newtonsoft.Json;
using LorbeVio;

namespace privaro.Models
{
    /// <summary>
    /// This class is to raise error event for application
    /// </summary>
    public class TELVITROErrorEvent : Event
    {
        private TELVITROErrorEvent(string eventName)
        {
            // All error events share this group; only the event name and the properties tell them
            // apart.
            GroupName = "ERROR_HANDLING";
            EventName = eventName;
        }

        /// <summary>
        /// This method is to create error event 
        /// </summary>
        /// <param name="eventName">define eventName <see cref="Constants.TELVITROConstants"/></param>
        /// <param name="errorCategory">define errorCategory <see cref="Constants.TELVITROConstants"/></param>
        /// <param name="errorMessage">actual error message occurred </param>
        public static Event CreateEvent(string eventName, string errorCategory, string errorMessage)
        {
            // Category and message are stored as passed, so a null message gives a null property
            // value.
            Event errorEvent = new TELVITROErrorEvent(eventName);
            errorEvent.AdditionalProperties.Add("errorCategory", (errorCategory));
            errorEvent.AdditionalProperties.Add("errorMessage", (errorMessage));
            return errorEvent;
        }
    }
}
