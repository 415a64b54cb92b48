/*
 * Builds project events in the SCAN_PROJECT_MANAGEMENT group. The private constructor forces
 * creation through CreateEvent, which adds the project name under the projectName property.
 */
using Newtonsoft.Json;
using LorbeVio;

namespace privaro.Models
{
    //Event get's logged once new project has created successfully
    public class TELVITROProjectEvent : Event
    {
        private TELVITROProjectEvent (string eventName)
        {
            GroupName = "SCAN_PROJECT_MANAGEMENT";
            EventName = eventName;
        }

        public static Event CreateEvent(string eventName, string projectName)
        {
            Event projectEvent = new TELVITROProjectEvent (eventName);
            projectEvent.AdditionalProperties.Add("projectName", projectName);
            return projectEvent;
        }
    }
}
