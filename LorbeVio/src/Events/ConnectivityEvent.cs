using LorbeVio.Constants;
using LorbeVio.Interface;

namespace LorbeVio.Events
{
    public class ConnectivityEvent : Event
    {
        public ConnectivityEvent(ISystemInfo systemInfo)
        {
            GroupName = EventValue.DeviceGroup;
            EventName = EventValue.Connectivity;
            AdditionalProperties.Add(EventKey.Network_Status, systemInfo.IsNetworkConnected ? EventValue.NetworkOnName : EventValue.NetworkOffName);
            AdditionalProperties.Add(EventKey.Network_Type, systemInfo.NetworkType);
        }
    }
}
