using System;

using JetBrains.Annotations;

namespace Brimeto.Brasatec.Interfaces.Scanner
{
    /// <summary>
    /// A class for scan state change event args
    /// </summary>
    [PublicAPI]
    public class ScanStateChangeEventArgs : EventArgs
    {
        private ScanState _state;

        /// <summary>
        /// Constructor with state
        /// </summary>
        /// <param name="state"></param>
        public ScanStateChangeEventArgs(ScanState state)
        {
            // The state is fixed at construction; the private setter keeps handlers from changing
            // what other subscribers see.
            State = state;
        }

        /// <summary>
        /// Returns or sets the <see cref="ScanState"/> of the state changed event args
        /// </summary>
        public ScanState State
        {
            get { return _state; }

            private set { _state = value; }
        }
    }
}
