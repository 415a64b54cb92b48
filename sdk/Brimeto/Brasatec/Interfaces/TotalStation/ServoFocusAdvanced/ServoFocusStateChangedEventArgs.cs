/*
 * Event data reporting a new ServoFocusState. The constructor sets only that property, which is
 * read-only afterwards.
 */
using System;

namespace Brimeto.Brasatec.Interfaces.TotalStation.ServoFocusAdvanced
{
    public class ServoFocusStateChangedEventArgs : EventArgs
    {
        public ServoFocusStateChangedEventArgs (ServoFocusState servofocusstate)
		{
			this.ServoFocusState = servofocusstate;
		}

		public ServoFocusState ServoFocusState {get; private set;}
		public double PositionSteps {get; private set;}
		public int DistanceMeters {get; private set;}
	}
}
