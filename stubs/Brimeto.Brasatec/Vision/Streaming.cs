// Stands in for the SDK's streaming state types shared by the vision video feature and the total-station motion sensor.
using System;

namespace Brimeto.Brasatec.Interfaces
{
    public enum StreamingState
    {
        Unknown,
        Stopped
    }

    public class StreamingStateChangedEventArgs : EventArgs
    {
        public StreamingStateChangedEventArgs(StreamingState state)
        {
            State = state;
        }
        public StreamingState State { get; private set; }
    }
}
