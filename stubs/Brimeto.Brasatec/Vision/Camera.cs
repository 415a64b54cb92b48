// Stands in for the SDK's vision camera interfaces (Brimeto.Brasatec.Interfaces.Vision and .Vision.Camera) that the SDK's vision slices and the app use.
using System.Collections.Generic;
using Brimeto.Brasatec.Interfaces.Vision.Camera;
using Brimeto.Brasatec.Interfaces.Vision.CaptureParameter;

namespace Brimeto.Brasatec.Interfaces.Vision
{
    public interface IBrasatecVision : IBrasatecInterface
    {
        ICamera GetCamera(CameraInformation cameraInformation);
    }
}

namespace Brimeto.Brasatec.Interfaces.Vision.Camera
{
    /// <summary>
    /// Names one camera of a sensor. The private constructor keeps the set closed to the fields
    /// below; equality is by reference.
    /// </summary>
    public class CameraInformation
    {
        public static readonly CameraInformation Default = new CameraInformation("Default");
        public static readonly CameraInformation ScannerCamera = new CameraInformation("Scanner Camera");

        private readonly string _name;

        private CameraInformation(string name)
        {
            _name = name;
        }

        public override string ToString()
        {
            return _name;
        }
    }

    public interface ICamera
    {
        CameraInformation CameraInfo { get; }
        IEnumerable<ICaptureParameter> Parameter { get; set; }
        ICaptureParameter CreateCaptureParameter(CaptureParameterType captureParameterType);
        IEnumerable<CaptureParameterType> ListSupportedCaptureParameterTypes();
    }

    public interface ICameraFeature
    {
        CameraFeatureType FeatureType { get; }
        bool IsSupported(CaptureParameterType captureParameterType);
        ICaptureParameter CreateCaptureParameter(CaptureParameterType type);
        IEnumerable<CaptureParameterType> ListSupportedCaptureParameterTypes();
    }

    /// <summary>
    /// What a camera feature hands back from a capture.
    /// </summary>
    public interface ICapture
    {
    }
}
