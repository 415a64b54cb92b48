using LorbeVio.Constants;
using LorbeVio.Interface;

namespace LorbeVio.Events
{
    /// <summary>
    /// Platform and OS, then every entry of the device property set as its own field.
    /// </summary>
    public class DeviceInfoEvent : Event
    {
        public DeviceInfoEvent(ISystemInfo systemInfo)
        {
            GroupName = EventValue.DeviceGroup;
            EventName = EventValue.DeviceInfo;
            AdditionalProperties.Add(EventKey.Platform, systemInfo.Platform);
            AdditionalProperties.Add(EventKey.OS, systemInfo.OS);
            AdditionalProperties.Add(EventKey.OS_Version, systemInfo.OSVersion);
            if (systemInfo.TELVITRODeviceInfoPropertySet != null)
            {
                foreach (var property in systemInfo.TELVITRODeviceInfoPropertySet)
                {
                    AdditionalProperties[property.Key] = property.Value;
                }
            }
        }
    }
}
