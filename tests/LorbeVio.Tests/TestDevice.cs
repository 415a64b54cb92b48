using System;
using LorbeVio;
using LorbeVio.Interface;
using LorbeVio.Platforms.Mobile;

namespace LorbeVio.Tests
{
    // The app passes the Android tracker; tests raise the app-state changes through this plain one.
    class TestTracker : IDeviceEventTracker
    {
        public ISystemInfo SystemInformation { get; set; } = new MobileDeviceInfo();
        public EventHandler<DeviceEventArg> DeviceDidRaiseEvent { get; set; }
        public EventHandler<AppStateChangedArg> OnAppStateChanged { get; set; }
        public IAutoTrackingOptions AutoTrackingOptions { get; set; } = new DeviceAutoTrackingOptions();
        public void StartAutoTracking() { }
    }
}
