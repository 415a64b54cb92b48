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
        void StartVideo(IEnumerable<IVideoCaptureParameter> captureParameters);
        void StopVideo();
        void ChangeVideo(IEnumerable<IVideoCaptureParameter> captureParameters);
    }
}
