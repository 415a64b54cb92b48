// Stands in for the SDK's internal motion sensor interface.
using System;

namespace Brimeto.Brasatec.Interfaces.TotalStation.InternalMotionSensor
{
    public interface IBrasatecInternalMotionSensor : IBrasatecInterface
    {
        event EventHandler<StreamingStateChangedEventArgs> StreamingStateChanged;
        event EventHandler<MotionObservationEventArgs> NewMotionObservations;
        StreamingState StreamingState { get; }
        void StartStreaming();
        IAsyncResult BeginStartStreaming(AsyncCallback callback, object state);
        void StopStreaming();
        IAsyncResult BeginStopStreaming(AsyncCallback callback, object state);
    }
}
