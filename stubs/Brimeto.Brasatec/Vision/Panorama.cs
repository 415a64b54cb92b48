// Stands in for the SDK's vision panorama types (Brimeto.Brasatec.Interfaces.Vision.Panorama) that 007, 010 and the app use.
using System;
using System.Collections.Generic;
using Brimeto.Brasatec.Interfaces.Utilities.Time;
using Brimeto.Brasatec.Interfaces.Vision.Camera;
using Brimeto.Brasatec.Interfaces.Vision.CaptureParameter;

namespace Brimeto.Brasatec.Interfaces.Vision.Panorama
{
    public enum PanoramaState
    {
    }

    public enum PanoramaExposureMode
    {
    }

    public interface IPanoramicCaptureParameter : ICaptureParameter
    {
    }

    public interface IPanoramaEstimate
    {
        int ImagesCompleted { get; }
        int ImagesTotal { get; }
        ITimeEstimate TimeEstimate { get; }
    }

    public interface ICameraFeaturePanorama : ICameraFeature
    {
        event EventHandler<PanoramaStateChangedEventArgs> PanoramaStateChanged;
        event EventHandler<PanoramaUpdateEventArgs> PanoramaImage;
        event EventHandler<PanoramaStatusUpdateEventArgs> PanoramaStatusUpdate;
        IAsyncResult BeginStartPanorama(IEnumerable<IPanoramicCaptureParameter> captureParameters, AsyncCallback callback, object state);
        void StartPanorama(IEnumerable<IPanoramicCaptureParameter> captureParameters);
        IAsyncResult BeginStopPanorama(AsyncCallback callback, object state);
        void StopPanorama();
    }
}
