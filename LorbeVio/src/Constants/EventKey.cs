namespace LorbeVio.Constants
{
    /// <summary>
    /// Property names of the built-in events.
    /// </summary>
    public static class EventKey
    {
        public const string Network_Status = "networkStatus";
        public const string Network_Type = "networkType";
        public const string Device_Id = "deviceId";
        public const string Platform = "platform";
        public const string OS = "os";
        public const string OS_Version = "osVersion";
        public const string Battery_Level = "batteryLevel";
        public const string User_Ip = "userIp";
        public const string Screen_Name = "screenName";
        public const string Screen_Type = "screenType";
        public const string Duration = "duration";
        public const string Orientation = "orientation";
        public const string X = "x";
        public const string Y = "y";
    }
}
