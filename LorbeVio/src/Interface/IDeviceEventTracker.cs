/*
 * Describes a tracker that starts automatic tracking and reports device events and app state
 * changes through settable handlers and options.
 */
using System;
using LorbeVio.Interface;

namespace LorbeVio.Interface
{
    public interface IDeviceEventTracker
    {
        ISystemInfo SystemInformation { get; set; }
        void StartAutoTracking();
        EventHandler<DeviceEventArg> DeviceDidRaiseEvent { get; set; }
        EventHandler<AppStateChangedArg> OnAppStateChanged { get; set; }
        IAutoTrackingOptions AutoTrackingOptions { get; set; }

    }
}
