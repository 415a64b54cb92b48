/*
 * Event data carrying one observation container. The constructor throws ArgumentNullException for
 * null, so GetObservation never returns null.
 */
using System;

namespace Brimeto.Brasatec.Interfaces.TotalStation.Observations
{
    public class MeasureDataEventArgs : EventArgs
    {
        public MeasureDataEventArgs(IObservationContainer observation)
        {
            if (observation == null)
                throw new ArgumentNullException("observation");
            
            this.observation = observation;
        }
        
        public IObservationContainer GetObservation()
        {
           return observation; 
        }

        private readonly IObservationContainer observation;
    }
}
