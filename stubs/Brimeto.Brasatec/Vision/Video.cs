// Stands in for the SDK's vision video types (Brimeto.Brasatec.Interfaces.Vision.Video) that the SDK's vision slices use.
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
    }
}
