/*
 * Event data reporting a new MeasurementState, set once in the constructor and read-only
 * afterwards.
 */
using System;

namespace Brimeto.Brasatec.Interfaces.TotalStation.Observations
{
    public class MeasurementStateChangedEventArgs : EventArgs
    {
        public MeasurementStateChangedEventArgs(MeasurementState measurementstate)
        {
            this.MeasurementState = measurementstate;
        }

        public MeasurementState MeasurementState { get; private set; }
    }
}
