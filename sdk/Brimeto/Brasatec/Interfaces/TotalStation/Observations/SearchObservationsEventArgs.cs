using System;

namespace Brimeto.Brasatec.Interfaces.TotalStation.Observations
{
    /// <summary>
    /// Eventargs used when OnSearchObservationsReceived eventhandler is triggered.
    /// </summary>
    public class SearchObservationsEventArgs : EventArgs
    {
        /// <summary>
        /// Set once in the constructor and never null, because the constructor rejects a null
        /// observation.
        /// </summary>
        private readonly IObservationContainer _observation;
       
        
        /// <summary>
        /// This is the observation eventargs used by the OnSearchObservationsReceived event.
        /// </summary>
        /// <param name="observation">The received observation.</param>
        public SearchObservationsEventArgs(IObservationContainer observation)
        {
            //Check if the input arguments are valid 
            if (null == observation)
            {
                // Thrown before any field is set, so an instance with a null observation can never
                // exist.
                throw new System.ArgumentNullException("observation");
            }

            //Save the input arguments.
            _observation = observation;
        }

        /// <summary>
        /// This method returns the observation that was received.
        /// </summary>
        /// <returns>Observation</returns>
        public IObservationContainer GetObservation()
        {
            // Returns the same instance each call; the event args never copy or replace it.
            return _observation;
        }
    }
}
