// Stands in for the SDK's vision image types (Brimeto.Brasatec.Interfaces.Vision.Image) that 007, 010 and the app use.
using System;
using System.Collections.Generic;
using System.IO;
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
        ICapture CaptureImage();
        ICapture CaptureImage(IEnumerable<IImageCaptureParameter> captureParameters);
        IAsyncResult BeginCaptureImage(AsyncCallback callback, object state);
        IAsyncResult BeginCaptureImage(IEnumerable<IImageCaptureParameter> captureParameters, AsyncCallback callback, object state);
        ICapture EndCaptureImage(IAsyncResult asyncResult);
    }

    public interface IImageCaptureParameter : ICaptureParameter
    {
    }

    public interface IImageCapture : IImagePropertyCapture
    {
        Stream Stream { get; }
        ImageFormatType Format { get; }
        int Width { get; }
        int Height { get; }
    }

    public interface IExposure
    {
        ExposureType ExposureType { get; }
    }

    public interface IExposureAutomatic : IExposure
    {
    }

    public interface IExposureManual : IExposure
    {
        double MinExposureMilliseconds { get; }
        double MaxExposureMilliseconds { get; }
        double Milliseconds { get; set; }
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
