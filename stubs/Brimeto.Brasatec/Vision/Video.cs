// Stands in for the SDK's vision video types (Brimeto.Brasatec.Interfaces.Vision.Video) that 007 and 010 use.
using System;
using System.Collections.Generic;
using Brimeto.Brasatec.Interfaces.Vision.Camera;
using Brimeto.Brasatec.Interfaces.Vision.CaptureParameter;

namespace Brimeto.Brasatec.Interfaces.Vision.Video
{
    public enum FrameRate
    {
    }

    public interface IVideoCaptureParameter : ICaptureParameter
    {
    }

    public interface ICameraFeatureVideo : ICameraFeature
    {
        event EventHandler<VideoStreamingUpdateEventArgs> VideoUpdate;
        event EventHandler<StreamingStateChangedEventArgs> VideoStreamingStateChanged;
        StreamingState VideoStreamingState { get; }
        void StartVideo(IEnumerable<IVideoCaptureParameter> captureParameters);
        IAsyncResult BeginStartVideo(IEnumerable<IVideoCaptureParameter> videoCaptureParameters, AsyncCallback callback, object state);
        void EndStartVideo(IAsyncResult asyncResult);
        void StopVideo();
        IAsyncResult BeginStopVideo(AsyncCallback callback, object state);
        void EndStopVideo(IAsyncResult asyncResult);
        void ChangeVideo(IEnumerable<IVideoCaptureParameter> captureParameters);
        IAsyncResult BeginChangeVideo(IEnumerable<IVideoCaptureParameter> captureParameters, AsyncCallback callback, object state);
        void EndChangeVideo(IAsyncResult asyncResult);
    }
}
