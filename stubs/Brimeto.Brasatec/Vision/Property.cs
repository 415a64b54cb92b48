// Stands in for the SDK's vision imaging property interfaces (Brimeto.Brasatec.Interfaces.Vision.Property) that 007 and 010 use.
using System;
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
        DateTime TimeStamp { get; }
    }

    public interface ICameraImagePropertyAutoFocusCalibration : IImagingProperty
    {
        double OffsetFace1 { get; }
        double OffsetFace2 { get; }
    }

    public interface ICameraImagePropertyCalibration : IImagingProperty
    {
        double HorizontalAngle { get; }
        double VerticalAngle { get; }
    }

    public interface ICameraImagePropertyCalibrationDate : IImagingProperty
    {
        DateTime CalibrationDate { get; }
    }

    public interface ICameraImagePropertyCameraId : IImagingProperty
    {
        int ID { get; }
    }

    public interface ICameraImagePropertyLens : IImagingProperty
    {
        string LensModel { get; }
        string LensId { get; }
    }

    public interface ICameraImagePropertyOrientation : IImagingProperty
    {
        string Orientation { get; }
    }

    public interface ICameraImagePropertySerialNumber : IImagingProperty
    {
        string SerialNumber { get; }
    }

    public interface IImagePropertyAperture : IImagingProperty
    {
        double FocalNumber { get; }
    }

    public interface IImagePropertyCameraSpecs : IImagingProperty
    {
        double PixelSize { get; }
    }

    public interface IImagePropertyDigitalZoomStep : IImagingProperty
    {
        int ZoomStep { get; }
    }

    public interface IImagePropertyOpticalZoomStep : IImagingProperty
    {
        int ZoomStep { get; }
    }

    public interface IImagePropertyExposure : IImagingProperty
    {
        IExposure Exposure { get; }
    }

    public interface IImagePropertyExposureCompensation : IImagingProperty
    {
        double ExposureValue { get; }
    }

    public interface IImagePropertyExtrinsicCameraRelativeToTelescope : IImagingProperty
    {
        double CameraPositionX { get; }
        double CameraPositionY { get; }
        double CameraPositionZ { get; }
        double CameraRotationX { get; }
        double CameraRotationY { get; }
        double CameraRotationZ { get; }
        double HorizontalTrackerOffset { get; }
        double VerticalTrackerOffset { get; }
    }

    public interface IImagePropertyExtrinsicEdmRelativeToTelescope : IImagingProperty
    {
        double EdmPositionX { get; }
        double EdmPositionY { get; }
        double EdmPositionZ { get; }
        double EdmRotationX { get; }
        double EdmRotationY { get; }
        double EdmRotationZ { get; }
    }

    public interface IImagePropertyExtrinsicTelescopeRelativeToInstrument : IImagingProperty
    {
        double PositionX { get; }
        double PositionY { get; }
        double PositionZ { get; }
        double RotationX { get; }
        double RotationY { get; }
        double RotationZ { get; }
        double Trunnion { get; }
    }

    public interface IImagePropertyFlip : IImagingProperty
    {
        FlipType FlipType { get; }
    }

    public interface IImagePropertyIntrinsic : IImagingProperty
    {
        int WidthInPixel { get; }
        int HeightInPixel { get; }
        double PrincipalDistanceInPixel { get; }
        double PrincipalPointColumnInPixel { get; }
        double PrincipalPointRowInPixel { get; }
    }

    public interface IImagePropertyIntrinsicDistortion : IImagingProperty
    {
        LensType Lens { get; }
        double AngularMagnification { get; }
        double Symmetric2 { get; }
        double Symmetric4 { get; }
        double Symmetric6 { get; }
        double Symmetric8 { get; }
        double AsymmetricRow { get; }
        double AsymmetricCol { get; }
    }

    public interface IImagePropertyIntrinsicImage : IImagingProperty
    {
        int ImageWidth { get; }
        int ImageHeight { get; }
        int SourceColumnInPixel { get; }
        int SourceRowInPixel { get; }
        int SourceWidthInPixel { get; }
        int SourceHeightInPixel { get; }
    }

    public interface IImagePropertyJpegSettings : IImagingProperty
    {
        double Quality { get; }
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
