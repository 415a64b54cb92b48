/*
 * Event arguments that carry whether power comes from a battery, its level and its state, all set
 * once in the constructor and read-only afterwards.
 */
using System;
using Brimeto.Brasatec.Interfaces.Power;

namespace privaro.EventArguments
{
    public class PowerSourceValues : EventArgs
    {
        public bool IsBattery { get; }
        public int Level { get; }
        public BatteryState BatteryState { get; }

        public PowerSourceValues(bool isBattery, int level, BatteryState batteryState)
        {
            IsBattery = isBattery;
            Level = level;
            BatteryState = batteryState;
        }
    }
}
