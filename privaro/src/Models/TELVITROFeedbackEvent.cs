using Newtonsoft.Json;
using LorbeVio;

namespace privaro.Models
{
    /// <summary>
    /// This class is to raise TELVITRO common event for feedback
    /// </summary>
    public class TELVITROFeedbackEvent : Event
    {
        /// <summary>
        /// The constructor is private so that events are only built through CreateEvent, which
        /// fills the group and properties.
        /// </summary>
        private TELVITROFeedbackEvent(string eventName)
        {
            GroupName = "CUSTOMER_FEEDBACK";
            EventName = eventName;
        }

        /// <summary>
        /// This method is to create event through customer feedback
        /// </summary>
        /// <param name="feedbackRating">values from (0-5)</param>
        /// <param name="feedbackText">customer entered feedback</param>
        /// <param name="feedbackEmailId">customer email id</param>
        public static Event CreateEvent(string eventName, int feedbackRating, string feedbackText, string feedbackEmailId)
        {
            Event feedbackEvent = new TELVITROFeedbackEvent(eventName);
            // AdditionalProperties.Add throws on a duplicate key, so each key is added only once
            // per new event.
            feedbackEvent.AdditionalProperties.Add("feedbackRating", feedbackRating);
            feedbackEvent.AdditionalProperties.Add("feedbackText", feedbackText);
            feedbackEvent.AdditionalProperties.Add("feedbackEmailId", feedbackEmailId);
            return feedbackEvent;
        }
    }
}
