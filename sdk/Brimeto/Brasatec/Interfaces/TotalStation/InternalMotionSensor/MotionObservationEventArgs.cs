/*
 * Event data for the internal motion sensor that hands out one observation container. The
 * constructor stores the given reference without checking it for null.
 */
using System;
using Brimeto.Brasatec.Interfaces.TotalStation.Observations;

namespace Brimeto.Brasatec.Interfaces.TotalStation.InternalMotionSensor
{
    public class MotionObservationEventArgs : EventArgs
    {
        private readonly IObservationContainer observations;

        public MotionObservationEventArgs(IObservationContainer observations)
        {
            this.observations = observations;
        }

        public IObservationContainer GetObservations()
        {
            return this.observations;
        }
    }
}
