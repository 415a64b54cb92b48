/*
 * Event data carrying a focus distance as a double, set once in the constructor.
 */
using System;

namespace Brimeto.Brasatec.Interfaces.TotalStation.ServoFocusAdvanced
{
    public class ServoFocusChangedEventArgs : EventArgs
    {
        public ServoFocusChangedEventArgs(double focusDistance)
        {
            FocusDistance = focusDistance;
        }

        public double FocusDistance { get; private set; }
    }
}
