// Stands in for the SDK's vision image types (Brimeto.Brasatec.Interfaces.Vision.Image) that the SDK's vision slices and the app use.
using Brimeto.Brasatec.Interfaces.Vision.Camera;
using Brimeto.Brasatec.Interfaces.Vision.CaptureParameter;
using Brimeto.Brasatec.Interfaces.Vision.Property;

namespace Brimeto.Brasatec.Interfaces.Vision.Image
{
    public enum CaptureType
    {
        Image,
        ImageProperty
    }

    public enum ExposureType
    {
        Automatic,
        Manual
    }

    public enum ImageFormatType
    {
        BasicUnknownFormat,
        Jpeg,
        Rgb24bit
    }

    public enum WhiteBalanceType
    {
        Auto,
        Sunny,
        Cloudy,
        Incandescent,
        Fluorescent
    }

    public interface ICameraFeatureImage : ICameraFeature
    {
    }

    public interface IImageCaptureParameter : ICaptureParameter
    {
    }

    public interface IImageCapture : IImagePropertyCapture
    {
    }

    public interface IExposure
    {
    }

    public interface IExposureAutomatic : IExposure
    {
    }

    public interface IExposureManual : IExposure
    {
    }

    public interface IImageFormat
    {
        ImageFormatType FormatType { get; }
    }

    public interface IImageFormatJpeg : IImageFormat
    {
        double Quality { get; set; }
    }
}
