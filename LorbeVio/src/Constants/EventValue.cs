namespace LorbeVio.Constants
{
    /// <summary>
    /// Group names, event names and fixed values of the built-in events.
    /// </summary>
    public static class EventValue
    {
        public const string SessionGroup = "SESSION";
        public const string SessionStart = "SESSION_START";
        public const string SessionStop = "SESSION_STOP";

        public const string DeviceGroup = "DEVICE";
        public const string DeviceInfo = "DEVICE_INFO";
        public const string Connectivity = "CONNECTIVITY";
        public const string Battery = "BATTERY";
        public const string UserIp = "USER_IP";
        public const string Orientation = "ORIENTATION";

        public const string ScreenGroup = "SCREEN";
        public const string ScreenTime = "SCREEN_TIME";
        public const string ScreenTap = "SCREEN_TAP";

        public const string NetworkOnName = "ON";
        public const string NetworkOffName = "OFF";
        public const string PortraitOrientation = "PORTRAIT";
        public const string LandsCapeOrientation = "LANDSCAPE";
    }
}
