// Stands in for the SDK's vision imaging property interfaces (Brimeto.Brasatec.Interfaces.Vision.Property) that the SDK's vision slices use.
using Brimeto.Brasatec.Interfaces.Vision.Camera;
using Brimeto.Brasatec.Interfaces.Vision.Image;

namespace Brimeto.Brasatec.Interfaces.Vision.Property
{
    public enum FlipType
    {
    }

    public enum LensType
    {
    }

    public interface IImagingProperty
    {
        ImagingPropertyType ImagingPropertyType { get; }
    }

    public interface IImagePropertyCapture : ICapture
    {
    }

    public interface ICameraImagePropertyAutoFocusCalibration : IImagingProperty
    {
    }

    public interface ICameraImagePropertyCalibration : IImagingProperty
    {
    }

    public interface ICameraImagePropertyCalibrationDate : IImagingProperty
    {
    }

    public interface ICameraImagePropertyCameraId : IImagingProperty
    {
    }

    public interface ICameraImagePropertyLens : IImagingProperty
    {
    }

    public interface ICameraImagePropertyOrientation : IImagingProperty
    {
    }

    public interface ICameraImagePropertySerialNumber : IImagingProperty
    {
    }

    public interface IImagePropertyAperture : IImagingProperty
    {
    }

    public interface IImagePropertyCameraSpecs : IImagingProperty
    {
    }

    public interface IImagePropertyDigitalZoomStep : IImagingProperty
    {
    }

    public interface IImagePropertyOpticalZoomStep : IImagingProperty
    {
        int ZoomStep { get; }
    }

    public interface IImagePropertyExposure : IImagingProperty
    {
    }

    public interface IImagePropertyExposureCompensation : IImagingProperty
    {
    }

    public interface IImagePropertyExtrinsicCameraRelativeToTelescope : IImagingProperty
    {
    }

    public interface IImagePropertyExtrinsicEdmRelativeToTelescope : IImagingProperty
    {
    }

    public interface IImagePropertyExtrinsicTelescopeRelativeToInstrument : IImagingProperty
    {
    }

    public interface IImagePropertyFlip : IImagingProperty
    {
    }

    public interface IImagePropertyIntrinsic : IImagingProperty
    {
    }

    public interface IImagePropertyIntrinsicDistortion : IImagingProperty
    {
    }

    public interface IImagePropertyIntrinsicImage : IImagingProperty
    {
    }

    public interface IImagePropertyJpegSettings : IImagingProperty
    {
    }

    public interface IImagePropertySlopeDistance : IImagingProperty
    {
        double SlopeDistance { get; }
    }

    public interface IImagePropertyWhiteBalance : IImagingProperty
    {
        WhiteBalanceType WhiteBalanceType { get; }
    }
}
