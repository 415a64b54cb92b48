using LorbeVio.Constants;

namespace LorbeVio.Events
{
    /// <summary>
    /// Time spent on one screen, in milliseconds.
    /// </summary>
    public class ScreenTimeEvent : Event
    {
        public ScreenTimeEvent(string screenName, string screenType, long duration)
        {
            GroupName = EventValue.ScreenGroup;
            EventName = EventValue.ScreenTime;
            AdditionalProperties.Add(EventKey.Screen_Name, screenName);
            AdditionalProperties.Add(EventKey.Screen_Type, screenType);
            AdditionalProperties.Add(EventKey.Duration, duration);
        }
    }
}
