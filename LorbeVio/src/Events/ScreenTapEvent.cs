using LorbeVio.Constants;

namespace LorbeVio.Events
{
    /// <summary>
    /// A tap as fractions of the screen width and height.
    /// </summary>
    public class ScreenTapEvent : Event
    {
        public ScreenTapEvent(double x, double y)
        {
            GroupName = EventValue.ScreenGroup;
            EventName = EventValue.ScreenTap;
            AdditionalProperties.Add(EventKey.X, x);
            AdditionalProperties.Add(EventKey.Y, y);
        }
    }
}
