using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Brasatec.DriverCommon.Interfaces.Vision;
using Brimeto.Brasatec.DriverCommon.Interfaces.Vision.Calibration;
using Brimeto.Brasatec.DriverCommon.Interfaces.Vision.Camera;
using Brimeto.Brasatec.DriverCommon.Interfaces.Vision.Image;
using Brimeto.Brasatec.DriverCommon.Interfaces.Vision.Panorama;
using Brimeto.Brasatec.Interfaces.Utilities.Frame;
using Brimeto.Brasatec.Interfaces.Utilities.Types;
using Brimeto.Brasatec.Interfaces.Vision.Camera;
using Brimeto.Brasatec.Interfaces.Vision.CaptureParameter;
using Brimeto.Brasatec.Interfaces.Vision.Image;
using Brimeto.Brasatec.Interfaces.Vision.Property;
using Brimeto.Brasatec.Interfaces.Vision.Video;
using Xunit;

namespace Brimeto.Brasatec.Tests
{
    public class VisionParameterTests
    {
        private class Feature : ICameraFeature
        {
            private readonly Func<CaptureParameterType, ICaptureParameter> create;
            private readonly CaptureParameterType[] types;

            public Feature(CameraFeatureType featureType, Func<CaptureParameterType, ICaptureParameter> create, params CaptureParameterType[] types)
            {
                FeatureType = featureType;
                this.create = create;
                this.types = types;
            }

            public CameraFeatureType FeatureType { get; }
            public bool IsSupported(CaptureParameterType captureParameterType) => types.Contains(captureParameterType);
            public ICaptureParameter CreateCaptureParameter(CaptureParameterType type) => create(type);
            public IEnumerable<CaptureParameterType> ListSupportedCaptureParameterTypes() => types;
        }

        private class Camera : CameraBase
        {
            private readonly ICameraFeature[] features;

            public Camera(params ICameraFeature[] features) : base(CameraInformation.ScannerCamera)
            {
                this.features = features;
            }

            public override IEnumerable<IImagingProperty> Properties => new IImagingProperty[0];
            protected override IEnumerable<ICameraFeature> Features => features;
        }

        private class ImageFeature : CameraFeatureImageBase
        {
            public Func<ICapture> Capture;
            public override bool IsSupported(CaptureParameterType captureParameterType) => false;
            public override ICaptureParameter CreateCaptureParameter(CaptureParameterType type) => null;
            public override IEnumerable<CaptureParameterType> ListSupportedCaptureParameterTypes() => new CaptureParameterType[0];
            protected override ICapture CaptureImageInternal(IEnumerable<IImageCaptureParameter> captureParameters) => Capture();
            protected override ICapture CaptureImageInternal() => Capture();
        }

        // The app asks the camera for a parameter of a type, sets it and writes the list back.
        [Fact]
        public void Camera_CreatesTheParameterOfTheFirstFeatureThatSupportsIt()
        {
            var image = new Feature(CameraFeatureType.Image, t => new CaptureParameterDynamicRange(DynamicRange.DynamicRangeNormal),
                CaptureParameterType.DynamicRange, CaptureParameterType.Brightness);
            var video = new Feature(CameraFeatureType.Video, t => new CaptureParameterBrightness(0, 10, 5),
                CaptureParameterType.Brightness, CaptureParameterType.FrameRateMaximum);
            var camera = new Camera(image, video);

            var parameter = (ICaptureParameterDynamicRange)camera.CreateCaptureParameter(CaptureParameterType.DynamicRange);
            parameter.DynamicRange = DynamicRange.DynamicRangeEnhanced;
            camera.Parameter = new List<ICaptureParameter> { parameter };

            Assert.Equal(DynamicRange.DynamicRangeEnhanced, camera.Parameter.OfType<ICaptureParameterDynamicRange>().Single().DynamicRange);
            Assert.IsType<CaptureParameterDynamicRange>(camera.CreateCaptureParameter(CaptureParameterType.Brightness));
            Assert.Equal(new[] { CaptureParameterType.DynamicRange, CaptureParameterType.Brightness, CaptureParameterType.FrameRateMaximum },
                camera.ListSupportedCaptureParameterTypes());
            Assert.True(camera.HasFeature(CameraFeatureType.Video));
            Assert.Null(camera.GetFeature(CameraFeatureType.Focus));
        }

        [Fact]
        public void Camera_RejectsAParameterTypeNoFeatureSupports()
        {
            var camera = new Camera(new Feature(CameraFeatureType.Image, t => null, CaptureParameterType.Brightness));

            Assert.False(camera.IsSupported(CaptureParameterType.WhiteBalance));
            Assert.Throws<NotSupportedModeException>(() => camera.CreateCaptureParameter(CaptureParameterType.WhiteBalance));
            Assert.Throws<NotSupportedModeException>(() => new Camera().CreateCaptureParameter(CaptureParameterType.Brightness));
        }

        [Fact]
        public void ImageFeature_RejectsACaptureWhileOneRunsAndRecoversAfterAFailure()
        {
            var feature = new ImageFeature();
            feature.Capture = () => feature.CaptureImage();

            Assert.Throws<SensorBusyException>(() => feature.CaptureImage());

            feature.Capture = () => throw new InvalidOperationException();
            Assert.Throws<InvalidOperationException>(() => feature.CaptureImage(new IImageCaptureParameter[0]));
            feature.Capture = () => null;
            Assert.Null(feature.CaptureImage());
        }

        // Each range is inclusive at both ends; a rejected value leaves the previous one in place.
        [Theory]
        [InlineData(10, true)]
        [InlineData(-10, true)]
        [InlineData(11, false)]
        [InlineData(-11, false)]
        public void Brightness_Range(int value, bool accepted)
        {
            var parameter = new CaptureParameterBrightness(-10, 10, 0);
            AssertRange(accepted, 0, value, () => parameter.Brightness = value, () => parameter.Brightness);
        }

        [Theory]
        [InlineData(1.0, 0.0, 0.5, true)]
        [InlineData(1.01, 0.5, 0.5, false)]
        [InlineData(0.5, -0.01, 0.5, false)]
        [InlineData(0.5, 0.5, 1.01, false)]
        public void BrightnessReferenceWindow_Range(double column, double row, double size, bool accepted)
        {
            if (accepted)
                Assert.Equal(size, new CaptureParameterBrightnessReferenceWindow(column, row, size).NormalizedWindowSize);
            else
                Assert.Throws<ArgumentOutOfRangeException>(() => new CaptureParameterBrightnessReferenceWindow(column, row, size));
        }

        [Theory]
        [InlineData(1.0, true)]
        [InlineData(100.0, true)]
        [InlineData(0.5, false)]
        [InlineData(100.5, false)]
        public void ExposureManual_Range(double value, bool accepted)
        {
            var exposure = new ExposureManual(50, 1, 100);
            AssertRange(accepted, 50.0, value, () => exposure.Milliseconds = value, () => exposure.Milliseconds);
        }

        [Theory]
        [InlineData(0.0, true)]
        [InlineData(1.0, true)]
        [InlineData(-0.1, false)]
        [InlineData(1.1, false)]
        public void JpegQuality_Range(double value, bool accepted)
        {
            var jpeg = new ImageFormatJpeg(0.8);
            if (accepted)
                jpeg.Quality = value;
            else
                Assert.Throws<ArgumentException>(() => jpeg.Quality = value);
            Assert.Equal(accepted ? value : 0.8, jpeg.Quality);
        }

        [Fact]
        public void FrameRateMaximum_AcceptsOnlyListedRates()
        {
            var parameter = new CaptureParameterFrameRateMaximum(new[] { (FrameRate)15, (FrameRate)30 }, (FrameRate)5);

            parameter.FrameRateMaximum = (FrameRate)30;

            Assert.Throws<NotSupportedException>(() => parameter.FrameRateMaximum = (FrameRate)60);
            Assert.Equal((FrameRate)30, parameter.FrameRateMaximum);
        }

        [Fact]
        public void ImageFormat_StartsWithTheFirstListedFormat()
        {
            var parameter = new CaptureParameterImageFormat(new[] { ImageFormatType.Jpeg, ImageFormatType.Rgb24bit }, 0.7);

            Assert.Equal(0.7, ((IImageFormatJpeg)parameter.ImageFormat).Quality);
            Assert.Equal(ImageFormatType.Rgb24bit, parameter.CreateImageFormat(ImageFormatType.Rgb24bit).FormatType);
            Assert.Throws<ArgumentException>(() => parameter.CreateImageFormat((ImageFormatType)99));
            Assert.Throws<InvalidOperationException>(() => new CaptureParameterImageFormat(new ImageFormatType[0], 0.7));
        }

        [Fact]
        public void Frame_IsCreatedOnlyForListedTypes()
        {
            var parameter = new CaptureParameterFrame(new[] { FrameType.Ring, FrameType.Dome }, 1.0, 50.0);

            var frame = parameter.CreateFrame(FrameType.Dome);

            Assert.Equal(FrameType.Dome, frame.Type);
            Assert.Throws<ArgumentException>(() => parameter.CreateFrame(FrameType.Full));
        }

        [Fact]
        public void CalibrationCameraInformation_AcceptsOnlySupportedCameras()
        {
            var parameter = new CalibrationParameterCameraInformation(CameraInformation.ScannerCamera, new[] { CameraInformation.ScannerCamera });

            Assert.Throws<ArgumentException>(() => parameter.CameraInformation = CameraInformation.Default);
            Assert.Same(CameraInformation.ScannerCamera, parameter.CameraInformation);
            Assert.Throws<ArgumentException>(() => new CalibrationParameterCameraInformation(CameraInformation.Default, new[] { CameraInformation.ScannerCamera }));
        }

        [Theory]
        [InlineData(2, 3, 66)]
        [InlineData(0, 0, 0)]
        public void PanoramaEstimate_Progress(int completed, int total, int progress)
        {
            Assert.Equal(progress, new PanoramaEstimate(completed, total, null).Progress);
        }

        private static void AssertRange<T>(bool accepted, T initial, T value, Action set, Func<T> get)
        {
            if (accepted)
                set();
            else
                Assert.Throws<ArgumentOutOfRangeException>(set);
            Assert.Equal(accepted ? value : initial, get());
        }
    }
}
