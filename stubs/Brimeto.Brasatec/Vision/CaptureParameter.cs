// Stands in for the SDK's vision capture parameter types (Brimeto.Brasatec.Interfaces.Vision.CaptureParameter) that the SDK's vision slices and the app use.
using System.Collections.Generic;
using Brimeto.Brasatec.Interfaces.Vision.Image;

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
    }

    public interface ICaptureParameterBrightnessReferenceWindow : ICaptureParameter
    {
    }

    public interface ICaptureParameterDynamicRange : ICaptureParameter
    {
        DynamicRange DynamicRange { get; set; }
    }

    public interface ICaptureParameterFrame : ICaptureParameter
    {
    }

    public interface ICaptureParameterFrameRateMaximum : ICaptureParameter
    {
    }

    public interface ICaptureParameterImageFormat : ICaptureParameter
    {
    }

    public interface ICaptureParameterImageResolution : ICaptureParameter
    {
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
