// Stands in for the SDK's vision capture parameter types (Brimeto.Brasatec.Interfaces.Vision.CaptureParameter) that 007 and the app use.
using System.Collections.Generic;
using Brimeto.Brasatec.Interfaces.Utilities.Types;
using Brimeto.Brasatec.Interfaces.Vision.Image;
using Brimeto.Brasatec.Interfaces.Vision.Video;

namespace Brimeto.Brasatec.Interfaces.Vision.CaptureParameter
{
    /// <summary>
    /// Typed key of a capture parameter. The private constructor keeps the set closed to the
    /// fields below; equality is by reference.
    /// </summary>
    public class CaptureParameterType
    {
        public static readonly CaptureParameterType Brightness = new CaptureParameterType("Brightness");
        public static readonly CaptureParameterType BrightnessReferenceWindow = new CaptureParameterType("Brightness Reference Window");
        public static readonly CaptureParameterType DynamicRange = new CaptureParameterType("Dynamic Range");
        public static readonly CaptureParameterType Frame = new CaptureParameterType("Frame");
        public static readonly CaptureParameterType FrameRateMaximum = new CaptureParameterType("Frame Rate Maximum");
        public static readonly CaptureParameterType ImageFormat = new CaptureParameterType("Image Format");
        public static readonly CaptureParameterType ImageResolution = new CaptureParameterType("Image Resolution");
        public static readonly CaptureParameterType WhiteBalance = new CaptureParameterType("White Balance");
        public static readonly CaptureParameterType PanoramaOverlap = new CaptureParameterType("Panorama Overlap");

        private readonly string _name;

        private CaptureParameterType(string name)
        {
            _name = name;
        }

        public override string ToString()
        {
            return _name;
        }
    }

    public enum DynamicRange
    {
        DynamicRangeNormal,
        DynamicRangeEnhanced
    }

    public interface ICaptureParameter
    {
    }

    public interface ICaptureParameterBrightness : ICaptureParameter
    {
        int MinBrightness { get; }
        int MaxBrightness { get; }
    }

    public interface ICaptureParameterBrightnessReferenceWindow : ICaptureParameter
    {
        double NormalizedCenterColumn { get; set; }
        double NormalizedCenterRow { get; set; }
        double NormalizedWindowSize { get; set; }
    }

    public interface ICaptureParameterDynamicRange : ICaptureParameter
    {
        DynamicRange DynamicRange { get; set; }
    }

    public interface ICaptureParameterFrame : ICaptureParameter
    {
        IEnumerable<FrameType> ListAllFrameTypes();
    }

    public interface ICaptureParameterFrameRateMaximum : ICaptureParameter
    {
        IEnumerable<FrameRate> ListSupportedFrameRates();
        bool IsSupported(FrameRate frameRate);
    }

    public interface ICaptureParameterImageFormat : ICaptureParameter
    {
        IEnumerable<ImageFormatType> ListSupportedImageFormatTypes();
        IImageFormat CreateImageFormat(ImageFormatType type);
        IImageFormat ImageFormat { get; set; }
    }

    public interface ICaptureParameterImageResolution : ICaptureParameter
    {
        IEnumerable<Resolution> ListSupportedResolutions();
        Resolution Resolution { get; set; }
    }

    public interface ICaptureParameterWhiteBalance : ICaptureParameter
    {
        WhiteBalanceType WhiteBalanceType { get; set; }
        IEnumerable<WhiteBalanceType> ListSupportedWhiteBalanceTypes();
    }

    public interface ICaptureParameterPanoramaOverlap : ICaptureParameter
    {
        int Overlap { get; set; }
    }
}
