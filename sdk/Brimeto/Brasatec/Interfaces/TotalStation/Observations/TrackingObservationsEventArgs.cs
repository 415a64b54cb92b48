using System;

namespace Brimeto.Brasatec.Interfaces.TotalStation.Observations
{
    /// <summary>
    /// Eventargs used when OnTrackingObservationReceived eventhandler is triggered.
    /// </summary>
    public class TrackingObservationsEventArgs : EventArgs
    {
        /// <summary>
        /// Never null, because the constructor rejects a null measurement.
        /// </summary>
        private readonly IObservationContainer _measurement;
        /// <summary>
        /// May be null; null means the measurement is valid and can be returned.
        /// </summary>
        private readonly InvalidTrackingObservationsException _exception;
        
        /// <summary>
        /// This is the eventargs build when a trackingobservation is received.
        /// </summary>
        /// <param name="measurement">The received observation.</param>
        /// <param name="exception">Exception of empty measurement</param>
        public TrackingObservationsEventArgs(IObservationContainer measurement, InvalidTrackingObservationsException exception)
        {
            //Check if the input arguments are valid 
            if (null == measurement)
            {
                // The parameter name passed here is capitalised and so differs from the
                // constructor's parameter name.
                throw new System.ArgumentNullException("Measurement");
            }

            //Save the input arguments.
            _measurement = measurement;
            // A null exception is accepted; it marks a good measurement rather than an error.
            _exception = exception;
        }
       
        /// <summary>
        /// This methods returns the measurement data that was in the eventargs.
        /// </summary> 
        /// <returns>Return a Brimeto.Brasatec.Interfaces.TotalStation.Observations.IObservationContainer</returns>
        public IObservationContainer GetMeasurement()
        {
            // When an exception was supplied, callers never receive the measurement, even though
            // it is stored.
            if(null != _exception)
            {
                // Rethrows the stored instance on every call, so each call to GetMeasurement
                // throws again.
                throw _exception;
            }

            return _measurement;
        }
    }
}
