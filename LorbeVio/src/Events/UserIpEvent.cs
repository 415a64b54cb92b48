using LorbeVio.Constants;
using LorbeVio.Interface;

namespace LorbeVio.Events
{
    public class UserIpEvent : Event
    {
        public UserIpEvent(string userIp, ISystemInfo systemInfo)
        {
            GroupName = EventValue.DeviceGroup;
            EventName = EventValue.UserIp;
            AdditionalProperties.Add(EventKey.User_Ip, userIp);
            AdditionalProperties.Add(EventKey.Network_Type, systemInfo.NetworkType);
        }
    }
}
