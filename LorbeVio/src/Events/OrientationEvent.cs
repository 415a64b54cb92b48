using LorbeVio.Constants;

namespace LorbeVio.Events
{
    public class OrientationEvent : Event
    {
        public OrientationEvent(DeviceOrientation orientation)
        {
            GroupName = EventValue.DeviceGroup;
            EventName = EventValue.Orientation;
            AdditionalProperties.Add(EventKey.Orientation, orientation.JSONValue());
        }
    }
}
