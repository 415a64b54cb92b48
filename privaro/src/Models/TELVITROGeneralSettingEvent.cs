using Newtonsoft.Json;
using LorbeVio;

namespace privaro.Models
{
    /// <summary>
    /// This class is to raise general setting event for application
    /// </summary>
    public class TELVITROGeneralSettingEvent : Event
    {
        private TELVITROGeneralSettingEvent(string eventName)
        {
            GroupName = "GENERAL_SETTINGS";
            EventName = eventName;
        }

        /// <summary>
        /// The image count is passed as a string and stored under the fixed key numberOfImages.
        /// </summary>
        public static Event CreateEvent(string eventName, string numberOfImages)
        {
            Event generalSettingsEvent = new TELVITROGeneralSettingEvent(eventName);
            generalSettingsEvent.AdditionalProperties.Add("numberOfImages", numberOfImages);
            return generalSettingsEvent;
        }

        /// <summary>
        /// This method is to create test result event 
        /// </summary>
        /// <param name="eventName">define eventName <see cref="Constants.TELVITROConstants"/></param>
        /// <param name="propertyName">Test type to be passed. This parameter can't be null or empty <see cref="Constants.TELVITROConstants"/></param>
        /// <param name="status">status of device test</param>
        public static Event CreateEvent(string eventName, string propertyName, string status)
        {
            Event generalSettingsEvent = new TELVITROGeneralSettingEvent(eventName);
            // The key comes from the caller; a null key makes Add throw, and each call builds a
            // new event, so repeated keys never clash.
            generalSettingsEvent.AdditionalProperties.Add(propertyName, status);
            return generalSettingsEvent;
        }
    }
}
