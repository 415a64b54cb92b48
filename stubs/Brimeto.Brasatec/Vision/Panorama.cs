// Stands in for the SDK's vision panorama types (Brimeto.Brasatec.Interfaces.Vision.Panorama) that the SDK's vision slices and the app use.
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
    }

    public interface ICameraFeaturePanorama : ICameraFeature
    {
    }
}
