using System;
using System.Collections.Generic;
using System.Linq;
using LorbeVio.Constants;
using LorbeVio.Interface;
using Newtonsoft.Json.Linq;
using Xamarin.Essentials;

namespace LorbeVio.Platforms.Mobile
{
    /// <summary>
    /// The phone's facts as Xamarin.Essentials reports them, read each time they are asked for.
    /// The identifier is made once per install and kept in the preferences.
    /// </summary>
    public class MobileDeviceInfo : ISystemInfo
    {
        const string deviceIdKey = "LorbeVioDeviceId";

        public int BatteryLevel => (int)Math.Round(Battery.ChargeLevel * 100);

        public string NetworkType => Connectivity.ConnectionProfiles.Select(profile => profile.ToString()).FirstOrDefault() ?? EventValue.NetworkOffName;

        public string OS => DeviceInfo.Platform.ToString();

        public string OSVersion => DeviceInfo.VersionString;

        public string Platform => DeviceInfo.Idiom.ToString();

        public bool IsNetworkConnected => Connectivity.NetworkAccess == NetworkAccess.Internet;

        public DeviceOrientation Orientation => DeviceDisplay.MainDisplayInfo.Orientation.GetDeviceOrientation();

        public IDictionary<string, JToken> TELVITRODeviceInfoPropertySet => new Dictionary<string, JToken>
        {
            ["deviceModel"] = DeviceInfo.Model,
            ["screenWidth"] = DeviceDisplay.MainDisplayInfo.Width,
            ["screenHeight"] = DeviceDisplay.MainDisplayInfo.Height
        };

        public string UserIp { get; set; }

        public string GetIdentifier()
        {
            var deviceId = Preferences.Get(deviceIdKey, null);
            if (deviceId == null)
            {
                deviceId = Guid.NewGuid().ToString();
                Preferences.Set(deviceIdKey, deviceId);
            }
            return deviceId;
        }
    }
}
