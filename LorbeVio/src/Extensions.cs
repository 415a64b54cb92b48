/*
 * Maps a DeviceOrientation to its EventValue string constant. Any value other than Portrait or
 * Landscape yields an empty string.
 */
using LorbeVio.Constants;

namespace LorbeVio
{
    public static class Extensions
    {
        public static string JSONValue(this DeviceOrientation displayOrientation)
        {
            string methodName = "";
            switch (displayOrientation)
            {
                case DeviceOrientation.Portrait:
                    methodName = EventValue.PortraitOrientation;
                    break;
                case DeviceOrientation.Landscape:
                    methodName = EventValue.LandsCapeOrientation;
                    break;
                default :
                    methodName = "";
                    break;

            }
            return methodName;
        }
    }
}
