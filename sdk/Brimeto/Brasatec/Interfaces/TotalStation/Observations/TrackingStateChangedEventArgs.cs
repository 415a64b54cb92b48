using System;

namespace Brimeto.Brasatec.Interfaces.TotalStation.Observations
{
    /// <summary>
    /// Eventargs used when OnTrackingStateChanged triggered.
    /// </summary>
    public class TrackingStateChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Written only through the private setter, so the state is fixed once the event args are
        /// built.
        /// </summary>
        private TrackingState _state;
        
        /// <summary>
        /// TrackingStateChangedEventArgs
        /// </summary>
        /// <param name="state">The new tracking state.</param>
        public TrackingStateChangedEventArgs(TrackingState state)
        {
            // Any TrackingState value is accepted, including values outside the declared enum
            // members.
            this.TrackingState = state;
        }

        /// <summary>
        /// The enum value of the TrackingState.
        /// </summary>
        /// <see cref="TrackingState"/>
        public TrackingState TrackingState
        {
            get
            {
                return _state;
            }
            private set
            {
                _state = value;
            }
        }
    }
}
