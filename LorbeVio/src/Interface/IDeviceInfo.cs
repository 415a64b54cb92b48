/*
 * Extends system information with hardware details such as screen size, power-saving state, model,
 * maker, processor and orientation.
 */
using System;

namespace LorbeVio.Interface
{
    public interface IDeviceInfo : ISystemInfo
    {
        string DeviceArchitecture { get; }
        Double Height { get; }
        Double Width { get; }
        bool IsPowerSaverMode { get; }
        String DeviceModel { get; }
        String ManuFacturer { get; }
        string Processor { get; }
        DeviceOrientation Orientation { get; }
    }
    
}
