namespace Brimeto.Brasatec.DriverCommon.Interfaces.Vision.Video
{
    using System;
    using System.Collections.Generic;  
    using Brimeto.Brasatec.Interfaces;
    using Brimeto.Brasatec.Interfaces.Vision.Camera;
    using Brimeto.Brasatec.Interfaces.Vision.CaptureParameter;
    using Brimeto.Brasatec.Interfaces.Vision.Video;


    /// <summary>
    /// Base of a camera feature that records and streams video.
    /// </summary>
    public abstract class CameraFeatureVideoBase : ICameraFeatureVideo
    {
        /// <summary>
        /// Gets the camera feature type.
        /// </summary>
        /// <value>The camera feature type.</value>
        public CameraFeatureType FeatureType
        {
            // The type is fixed per class, so every subclass reports itself as a video feature
            // regardless of how it records.
            get { return CameraFeatureType.Video; }
        }


        /// <summary>
        /// Subclasses call this to publish frames or progress; with no subscribers the update is
        /// dropped rather than queued.
        /// </summary>
        protected void OnVideoUpdate(VideoStreamingUpdateEventArgs eventArgs)
        {
            // The null check and the call read the field twice, so a subscriber removed on another
            // thread between them can still race; callers on one thread see no difference.
            if (VideoUpdate != null)
            {
                VideoUpdate(this, eventArgs);
            }
        }

        /// <summary>
        /// Occurs when [video update].
        /// </summary>
        public event EventHandler<VideoStreamingUpdateEventArgs> VideoUpdate;


        /// <summary>
        /// A new feature starts as Stopped, and no event fires for this initial value because it is
        /// set without going through the property.
        /// </summary>
        StreamingState videoStreamingState = StreamingState.Stopped;
        /// <summary>
        /// Event for when a streaming operation (open, closed, paused, resumed)
        /// happens in the ICameraFeatureVideo interface
        /// </summary>
        public event EventHandler<StreamingStateChangedEventArgs> VideoStreamingStateChanged;

        /// <summary>
        /// Gets the current state of video streaming
        /// </summary>
        public StreamingState VideoStreamingState
        {
            get { return videoStreamingState; }
            protected set
            {
                // Setting the same state again is a no-op, so listeners only ever see real
                // transitions and never a repeated state.
                if (value == videoStreamingState)
                    return;
                // The field is written before the event is raised, so a handler that reads
                // VideoStreamingState sees the new value.
                videoStreamingState = value;
                if (VideoStreamingStateChanged != null)
                {
                    // Raised synchronously on the thread that changed the state; a handler that
                    // throws leaves the field already updated.
                    VideoStreamingStateChanged(this, new StreamingStateChangedEventArgs(videoStreamingState));
                }
            }
        }

        /// <summary>
        /// Starts the video using the specified camera capture parameters
        /// </summary>
        /// <param name="captureParameters">The capture parameters of the camera to used for recording video.</param>
        public abstract void StartVideo(IEnumerable<IVideoCaptureParameter> captureParameters);

        #region Async members

        /// <summary>
        /// Starts the video async.
        /// </summary>
        /// <param name="videoCaptureParameters">The video capture parameters.</param>
        /// <param name="callback">The callback.</param>
        /// <param name="state">The state.</param>
        /// <returns></returns>
        public virtual IAsyncResult BeginStartVideo(
            IEnumerable<IVideoCaptureParameter> videoCaptureParameters, AsyncCallback callback, object state)
        {
            // Runs the blocking StartVideo through AsyncHelper, so any exception surfaces when
            // EndStartVideo is called rather than here.
            return AsyncHelper.BeginMethod(StartVideo, videoCaptureParameters, callback, state);
        }

        /// <summary>
        /// Ends the start video async.
        /// </summary>
        /// <param name="asyncResult">The async result.</param>
        public virtual void EndStartVideo(IAsyncResult asyncResult)
        {
            // Must be given the result from BeginStartVideo; this is where a failure in StartVideo
            // is seen by the caller.
            AsyncHelper.EndMethod(asyncResult);
        }

        /// <summary>
        /// Stops the video.
        /// </summary>
        public abstract void StopVideo();

        /// <summary>
        /// Stops the video async.
        /// </summary>
        /// <param name="callback">The callback.</param>
        /// <param name="state">The state.</param>
        /// <returns></returns>
        public virtual IAsyncResult BeginStopVideo(AsyncCallback callback, object state)
        {
            // Same pattern as start, wrapping the blocking StopVideo; overriders should keep Begin
            // and End paired.
            return AsyncHelper.BeginMethod(StopVideo, callback, state);
        }

        /// <summary>
        /// Ends the stop video async.
        /// </summary>
        /// <param name="asyncResult">The async result.</param>
        public virtual void EndStopVideo(IAsyncResult asyncResult)
        {
            // Pair with BeginStopVideo; errors raised by StopVideo reach the caller here.
            AsyncHelper.EndMethod(asyncResult);
        }

        /// <summary>
        /// Change the capture parameters of a video currently running
        /// </summary>
        /// <param name="captureParameters">The parameters.</param>
        public abstract void ChangeVideo(IEnumerable<IVideoCaptureParameter> captureParameters);

        /// <summary>
        /// Change capture parameters on video running async.
        /// </summary>
        /// <param name="captureParameters">The parameters.</param>
        /// <param name="callback">The callback.</param>
        /// <param name="state">The state.</param>
        /// <returns></returns>
        public virtual IAsyncResult BeginChangeVideo(
            IEnumerable<IVideoCaptureParameter> captureParameters, AsyncCallback callback, object state)
        {
            // Wraps ChangeVideo, which is meant for a video already running; the base adds no
            // check of the streaming state.
            return AsyncHelper.BeginMethod(ChangeVideo, captureParameters, callback, state);
        }

        /// <summary>
        /// Ends the change video async.
        /// </summary>
        /// <param name="asyncResult">The async result.</param>
        public virtual void EndChangeVideo(IAsyncResult asyncResult)
        {
            // Pair with BeginChangeVideo; a failed change is reported here.
            AsyncHelper.EndMethod(asyncResult);
        }

        #endregion

        /// <summary>
        /// Determines whether the specified capture parameter type is supported.
        /// </summary>
        /// <param name="captureParameterType">Type of the capture parameter.</param>
        /// <returns></returns>
        public abstract bool IsSupported(CaptureParameterType captureParameterType);

        /// <summary>
        /// Creates the capture parameter.
        /// </summary>
        /// <param name="type">The type.</param>
        /// <returns></returns>
        public abstract ICaptureParameter CreateCaptureParameter(CaptureParameterType type);

        /// <summary>
        /// List supported capture parameter types.
        /// </summary>
        /// <returns></returns>
        public abstract IEnumerable<CaptureParameterType> ListSupportedCaptureParameterTypes();
    }
}
