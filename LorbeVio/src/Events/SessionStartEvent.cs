using LorbeVio.Constants;
using LorbeVio.Interface;

namespace LorbeVio.Events
{
    public class SessionStartEvent : Event
    {
        public SessionStartEvent(ISystemInfo systemInfo)
        {
            GroupName = EventValue.SessionGroup;
            EventName = EventValue.SessionStart;
            AdditionalProperties.Add(EventKey.Device_Id, systemInfo.GetIdentifier());
        }
    }
}
