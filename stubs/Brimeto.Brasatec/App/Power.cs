// Stands in for the SDK's power interfaces (Brimeto.Brasatec.Interfaces.Power) that the app uses.
using System;

namespace Brimeto.Brasatec.Interfaces.Power
{
    /// <summary>
    /// The instrument's power supply.
    /// </summary>
    public interface IBrasatecPower
    {
        event EventHandler<PowerSourceEventArgs> CurrentPowerSourceChanged;

        IPowerSource CurrentPowerSource { get; }
    }

    /// <summary>
    /// Something that powers the instrument.
    /// </summary>
    public interface IPowerSource
    {
    }

    /// <summary>
    /// The instrument's own battery: charge level in percent and state.
    /// </summary>
    public interface IInternalBattery : IPowerSource
    {
        int Level { get; }

        BatteryState State { get; }
    }

    public enum BatteryState
    {
        Unknown,

        LOW,

        CRITICAL
    }

    public class PowerSourceEventArgs : EventArgs
    {
        public PowerSourceEventArgs(IPowerSource powerSource)
        {
            PowerSource = powerSource;
        }

        public IPowerSource PowerSource { get; private set; }
    }
}
