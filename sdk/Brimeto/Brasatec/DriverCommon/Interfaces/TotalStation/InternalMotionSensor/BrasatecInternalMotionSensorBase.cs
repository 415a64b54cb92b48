/*
 * Abstract base for an internal motion sensor that holds a streaming state and tells subscribers
 * about every change to it. Subclasses implement StartStreaming and StopStreaming, set
 * StreamingState through the protected setter, and pass data through OnNewMotionObservations. The
 * Begin/End pairs wrap the two abstract methods in AsyncHelper, so callers pass the IAsyncResult
 * from each Begin call to the matching End call.
 */
using System;
using Brimeto.Brasatec.Interfaces;
using Brimeto.Brasatec.Interfaces.TotalStation;
using Brimeto.Brasatec.Interfaces.TotalStation.InternalMotionSensor;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.InternalMotionSensor
{
    public abstract class BrasatecInternalMotionSensorBase : IBrasatecInternalMotionSensor
    {
        protected StreamingState CurrentStreamingState;

        protected BrasatecInternalMotionSensorBase()
        {
            // initialize state
            StreamingState = StreamingState.Unknown;
        }

        #region IBrasatecInternalMotionSensor Members

        public virtual event EventHandler<StreamingStateChangedEventArgs> StreamingStateChanged;

        public StreamingState StreamingState
        {
            get { return CurrentStreamingState; }
            // The field is written before the event is raised, so handlers reading StreamingState
            // see the new value. The event fires on every assignment, even when the value has not
            // changed.
            protected set
            {
                CurrentStreamingState = value;
                OnStreamingStateChanged(this, new StreamingStateChangedEventArgs(value));
            }
        }

        private void OnStreamingStateChanged(object sender, StreamingStateChangedEventArgs e)
        {
            // Copying the delegate to a local first means a handler removed between the null check
            // and the call cannot cause a null invocation.
            var handler = StreamingStateChanged;
            if (handler != null)
            {
                handler(sender, e);
            }
        }

        public virtual event EventHandler<MotionObservationEventArgs> NewMotionObservations;

        protected virtual void OnNewMotionObservations(object sender, MotionObservationEventArgs e)
        {
            var handler = NewMotionObservations;
            if (handler != null)
            {
                handler(sender, e);
            }
        }

        public abstract void StartStreaming();

        public virtual IAsyncResult BeginStartStreaming(AsyncCallback callback, object state)
        {
            return AsyncHelper.BeginMethod(StartStreaming, callback, state);
        }

        public virtual IAsyncResult BeginStartStreaming(AsyncCallback callback)
        {
            // Passes null as the state object.
            return BeginStartStreaming(callback, null);
        }

        public virtual void EndStartStreaming(IAsyncResult asyncResult)
        {
            AsyncHelper.EndMethod(asyncResult);
        }

        public abstract void StopStreaming();

        public virtual IAsyncResult BeginStopStreaming(AsyncCallback callback, object state)
        {
            return AsyncHelper.BeginMethod(StopStreaming, callback, state);
        }

        public virtual IAsyncResult BeginStopStreaming(AsyncCallback callback)
        {
            return BeginStopStreaming(callback, null);
        }

        public virtual void EndStopStreaming(IAsyncResult asyncResult)
        {
            AsyncHelper.EndMethod(asyncResult);
        }

        public InterfaceType InterfaceType
        {
            // The value is fixed here and is the same for every subclass.
            get { return InterfaceTypeTotalStation.InternalMotionSensor; }
        }

        #endregion
    }
}
