/*
 * Describes runtime system state such as battery, network, OS and platform, plus JSON device
 * properties and an identifier lookup.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json.Linq;

namespace LorbeVio.Interface
{
    public interface ISystemInfo
    {
        Int32 BatteryLevel { get; }
        String NetworkType { get; }
        string OS { get; }
        String OSVersion { get; }
        String Platform { get; }
        bool IsNetworkConnected { get; }

        IDictionary<string, JToken> TELVITRODeviceInfoPropertySet { get; }

        string GetIdentifier();
        /// <summary>
        /// This is the only settable member; every other value is read-only.
        /// </summary>
        string UserIp { get; set; }
    }
}
