using LorbeVio.Constants;
using LorbeVio.Interface;

namespace LorbeVio.Events
{
    public class BatteryEvent : Event
    {
        public BatteryEvent(ISystemInfo systemInfo)
        {
            GroupName = EventValue.DeviceGroup;
            EventName = EventValue.Battery;
            AdditionalProperties.Add(EventKey.Battery_Level, systemInfo.BatteryLevel);
        }
    }
}
