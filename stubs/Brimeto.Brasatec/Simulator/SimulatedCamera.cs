// Stands in for the scanner device's camera: the X-Series sensor's IBrasatecVision and the scanner camera, whose capture parameters the simulated scanner keeps.
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Brasatec.DriverCommon.Interfaces.Vision;
using Brimeto.Brasatec.DriverCommon.Interfaces.Vision.Camera;
using Brimeto.Brasatec.DriverCommon.Interfaces.Vision.Panorama;
using Brimeto.Brasatec.Interfaces.Utilities.Time;
using Brimeto.Brasatec.Interfaces.Vision;
using Brimeto.Brasatec.Interfaces.Vision.Camera;
using Brimeto.Brasatec.Interfaces.Vision.CaptureParameter;
using Brimeto.Brasatec.Interfaces.Vision.Image;
using Brimeto.Brasatec.Interfaces.Vision.Panorama;
using Brimeto.Brasatec.Interfaces.Vision.Property;

namespace Brimeto.Brasatec.Driver.CSharpDrivers.XSeries.Simulator
{
    /// <summary>
    /// The sensor's vision interface: one camera, the scanner camera, which is also the default.
    /// </summary>
    internal class SimulatedVision : IBrasatecVision
    {
        private readonly SimulatedCamera _camera;

        public SimulatedVision(XSeriesSensorImpl sensor)
        {
            _camera = new SimulatedCamera(sensor);
        }

        public InterfaceType InterfaceType
        {
            get { return InterfaceTypeVision.Vision; }
        }

        public ICamera GetCamera(CameraInformation cameraInformation)
        {
            return cameraInformation == CameraInformation.Default || cameraInformation == CameraInformation.ScannerCamera ? _camera : null;
        }
    }

    /// <summary>
    /// The scanner camera. It takes the panorama of a scan; its capture parameters (white balance,
    /// dynamic range, panorama overlap) are kept by the linked scanner.
    /// </summary>
    internal class SimulatedCamera : CameraBase
    {
        private readonly XSeriesSensorImpl _sensor;
        private readonly ICameraFeature[] _features;

        public SimulatedCamera(XSeriesSensorImpl sensor)
            : base(CameraInformation.ScannerCamera)
        {
            _sensor = sensor;
            _features = new ICameraFeature[] { new SimulatedPanoramaFeature(sensor) };
        }

        public override IEnumerable<IImagingProperty> Properties
        {
            get { return Enumerable.Empty<IImagingProperty>(); }
        }

        protected override IEnumerable<ICameraFeature> Features
        {
            get { return _features; }
        }

        public override IEnumerable<ICaptureParameter> Parameter
        {
            get { return _sensor.Device.CameraParameters; }
            set
            {
                // The base constructor sets an empty list before the sensor is known; the scanner
                // keeps its own parameters.
                if (_sensor != null)
                    _sensor.Device.CameraParameters = value;
            }
        }
    }

    /// <summary>
    /// The camera's panorama feature: the parameters a scan's panorama is taken with. The scanner
    /// takes a panorama only as part of a scan, not on its own.
    /// </summary>
    internal class SimulatedPanoramaFeature : CameraFeaturePanoramaBase
    {
        private static readonly CaptureParameterType[] Supported = { CaptureParameterType.WhiteBalance, CaptureParameterType.DynamicRange, CaptureParameterType.PanoramaOverlap };

        private readonly XSeriesSensorImpl _sensor;

        public SimulatedPanoramaFeature(XSeriesSensorImpl sensor)
        {
            _sensor = sensor;
        }

        public override bool IsSupported(CaptureParameterType captureParameterType)
        {
            return Supported.Contains(captureParameterType);
        }

        public override ICaptureParameter CreateCaptureParameter(CaptureParameterType type)
        {
            if (type == CaptureParameterType.WhiteBalance)
                return new SimulatedWhiteBalance(WhiteBalanceType.Auto);
            if (type == CaptureParameterType.DynamicRange)
                return new CaptureParameterDynamicRange(DynamicRange.DynamicRangeNormal);
            if (type == CaptureParameterType.PanoramaOverlap)
                return new SimulatedPanoramaOverlap(0);
            throw new NotSupportedModeException(string.Format("Parameter type {0} not supported", type));
        }

        public override IEnumerable<CaptureParameterType> ListSupportedCaptureParameterTypes()
        {
            return Supported;
        }

        public override void StartPanorama(IEnumerable<IPanoramicCaptureParameter> captureParameters)
        {
            throw new OperationNotSupportedException("The scanner takes panoramas only with a scan");
        }

        public override void StopPanorama()
        {
            throw new OperationNotSupportedException("The scanner takes panoramas only with a scan");
        }

        /// <summary>
        /// The panorama a scan takes with the camera's current parameters.
        /// </summary>
        public override IPanoramaEstimate EstimatePanorama(IEnumerable<IPanoramicCaptureParameter> captureParameters)
        {
            var parameters = _sensor.Device.CameraParameters.ToList();
            return new PanoramaEstimate(0, ScannerSimulator.PanoramaCaptures(parameters), new TimeEstimate(ScannerSimulator.PanoramaDuration(parameters)));
        }
    }

    internal class SimulatedWhiteBalance : ICaptureParameterWhiteBalance
    {
        public SimulatedWhiteBalance(WhiteBalanceType whiteBalanceType)
        {
            WhiteBalanceType = whiteBalanceType;
        }

        public CaptureParameterType Type
        {
            get { return CaptureParameterType.WhiteBalance; }
        }

        public WhiteBalanceType WhiteBalanceType { get; set; }

        public IEnumerable<WhiteBalanceType> ListSupportedWhiteBalanceTypes()
        {
            return (WhiteBalanceType[])Enum.GetValues(typeof(WhiteBalanceType));
        }
    }

    internal class SimulatedPanoramaOverlap : ICaptureParameterPanoramaOverlap
    {
        public SimulatedPanoramaOverlap(int overlap)
        {
            Overlap = overlap;
        }

        public CaptureParameterType Type
        {
            get { return CaptureParameterType.PanoramaOverlap; }
        }

        public int Overlap { get; set; }
    }
}
