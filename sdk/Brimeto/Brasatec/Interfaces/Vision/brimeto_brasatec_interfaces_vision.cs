/*
 * Declares the typed keys and event payloads for the vision part of the SDK. The keys cover the
 * vision interface, imaging properties, camera features, calibration parameters and calibration
 * kinds, and each is a static readonly object whose type argument carries the interface or class
 * it stands for. Resolution is a closed set of named sizes. The event argument classes wrap one or
 * two values that are set in their constructors and cannot be changed afterwards. The two abstract
 * calibration containers report their kind through the overridden Type property, which returns one
 * of the CalibrationTypeVision fields. Their step properties are left for subclasses to fill.
 */
using System;
using Brimeto.Brasatec;
using Brimeto.Brasatec.Interfaces;
using Brimeto.Brasatec.Interfaces.Vision;
using Brimeto.Brasatec.Interfaces.Vision.Calibration;
using Brimeto.Brasatec.Interfaces.Vision.Camera;
using Brimeto.Brasatec.Interfaces.Vision.Focus;
using Brimeto.Brasatec.Interfaces.Vision.Image;
using Brimeto.Brasatec.Interfaces.Vision.Panorama;
using Brimeto.Brasatec.Interfaces.Vision.Property;
using Brimeto.Brasatec.Interfaces.Vision.Video;

namespace Brimeto.Brasatec.Interfaces.Vision
{
    /// <summary>
    /// The Vision key is an InterfaceType&lt;IBrasatecVision&gt;, not an instance of this class. The
    /// protected constructor only allows subclasses.
    /// </summary>
    public class InterfaceTypeVision : InterfaceType
    {
        /// <summary>
        /// The constructor only forwards the name to InterfaceType, and nothing in this class
        /// itself calls it.
        /// </summary>
        protected InterfaceTypeVision(string name) : base(name)
        {
        }

        /// <summary>
        /// The type argument ties this key to IBrasatecVision at compile time. The key is created
        /// once when the class initializes, so every caller reads the same object.
        /// </summary>
        public static readonly InterfaceType<IBrasatecVision> Vision = new InterfaceType<IBrasatecVision>("Vision");
    }
}

namespace Brimeto.Brasatec.Interfaces.Vision.Video
{
    /// <summary>
    /// Payload for video streaming updates. It holds one capture that is fixed at construction.
    /// </summary>
    public class VideoStreamingUpdateEventArgs : EventArgs
    {
        public VideoStreamingUpdateEventArgs(IImagePropertyCapture imageCapture)
        {
            Image = imageCapture;
        }
        /// <summary>
        /// The private setter is only used by the constructor, so a handler cannot swap the capture
        /// that other handlers also receive.
        /// </summary>
        public IImagePropertyCapture Image { get; private set; }
    }
}

namespace Brimeto.Brasatec.Interfaces.Vision.Property
{
    /// <summary>
    /// The non-generic base holds the predefined keys, so callers can write
    /// ImagingPropertyType.Exposure while each field keeps its generic property type. Neither class
    /// overrides Equals, so keys compare by reference and each field is a distinct key.
    /// </summary>
    public class ImagingPropertyType
    {
        public static readonly ImagingPropertyType<ICameraImagePropertySerialNumber> SerialNumber = new ImagingPropertyType<ICameraImagePropertySerialNumber>("SerialNumber");
        public static readonly ImagingPropertyType<ICameraImagePropertyCameraId> CameraID = new ImagingPropertyType<ICameraImagePropertyCameraId>("CameraID");
        public static readonly ImagingPropertyType<ICameraImagePropertyOrientation> Orientation = new ImagingPropertyType<ICameraImagePropertyOrientation>("Orientation");
        /// <summary>
        /// The display name contains a space ("Calibration date") and differs from the field name.
        /// ToString returns this text, not the identifier.
        /// </summary>
        public static readonly ImagingPropertyType<ICameraImagePropertyCalibrationDate> CalibrationDate = new ImagingPropertyType<ICameraImagePropertyCalibrationDate>("Calibration date");
        public static readonly ImagingPropertyType<ICameraImagePropertyCalibration> Calibration = new ImagingPropertyType<ICameraImagePropertyCalibration>("Calibration");
        public static readonly ImagingPropertyType<ICameraImagePropertyAutoFocusCalibration> AutoFocusCalibration = new ImagingPropertyType<ICameraImagePropertyAutoFocusCalibration>("AutoFocusCalibration");
        public static readonly ImagingPropertyType<ICameraImagePropertyLens> Lens = new ImagingPropertyType<ICameraImagePropertyLens>("Lens");
        public static readonly ImagingPropertyType<IImagePropertyJpegSettings> JpegSettings = new ImagingPropertyType<IImagePropertyJpegSettings>("Jpeg Settings");
        public static readonly ImagingPropertyType<IImagePropertyAperture> Aperture = new ImagingPropertyType<IImagePropertyAperture>("Aperture");
        public static readonly ImagingPropertyType<IImagePropertyExposure> Exposure = new ImagingPropertyType<IImagePropertyExposure>("Exposure");
        public static readonly ImagingPropertyType<IImagePropertyFlip> Flip = new ImagingPropertyType<IImagePropertyFlip>("Flip");
        public static readonly ImagingPropertyType<IImagePropertyWhiteBalance> WhiteBalance = new ImagingPropertyType<IImagePropertyWhiteBalance>("White Balance");
        public static readonly ImagingPropertyType<IImagePropertyExposureCompensation> ExposureCompensation = new ImagingPropertyType<IImagePropertyExposureCompensation>("Exposure Compensation");
        public static readonly ImagingPropertyType<IImagePropertyIntrinsic> Intrinsic = new ImagingPropertyType<IImagePropertyIntrinsic>("Intrinsic");
        public static readonly ImagingPropertyType<IImagePropertyIntrinsicDistortion> Distortion = new ImagingPropertyType<IImagePropertyIntrinsicDistortion>("Distortion");
        public static readonly ImagingPropertyType<IImagePropertyIntrinsicImage> IntrinsicImage = new ImagingPropertyType<IImagePropertyIntrinsicImage>("Intrinsic Image");
        public static readonly ImagingPropertyType<IImagePropertyCameraSpecs> CameraSpecs = new ImagingPropertyType<IImagePropertyCameraSpecs>("Camera Specs");
        /// <summary>
        /// This field and RelativeToTelescope both use
        /// IImagePropertyExtrinsicCameraRelativeToTelescope as their type argument. They are still
        /// two separate objects with different names, so they do not compare equal.
        /// </summary>
        public static readonly ImagingPropertyType<IImagePropertyExtrinsicCameraRelativeToTelescope> CameraRelativeToTelescope = new ImagingPropertyType<IImagePropertyExtrinsicCameraRelativeToTelescope>("Camera Relative To Telescope");
        public static readonly ImagingPropertyType<IImagePropertyExtrinsicTelescopeRelativeToInstrument> TelescopeRelativeToInstrument = new ImagingPropertyType<IImagePropertyExtrinsicTelescopeRelativeToInstrument>("Telescope Relative To Instrument");
        public static readonly ImagingPropertyType<IImagePropertyExtrinsicEdmRelativeToTelescope> EdmRelativeToTelescope = new ImagingPropertyType<IImagePropertyExtrinsicEdmRelativeToTelescope>("Edm Relative To Telescope");
        public static readonly ImagingPropertyType<IImagePropertySlopeDistance> SlopeDistance = new ImagingPropertyType<IImagePropertySlopeDistance>("Slope Distance");
        public static readonly ImagingPropertyType<IImagePropertyDigitalZoomStep> DigitalZoomStep = new ImagingPropertyType<IImagePropertyDigitalZoomStep>("Digital Zoom Step");
        public static readonly ImagingPropertyType<IImagePropertyOpticalZoomStep> OpticalZoomStep = new ImagingPropertyType<IImagePropertyOpticalZoomStep>("Optical Zoom Step");
        /// <summary>
        /// This key has the same type argument as CameraRelativeToTelescope but is a separate
        /// instance with its own display name.
        /// </summary>
        public static readonly ImagingPropertyType<IImagePropertyExtrinsicCameraRelativeToTelescope> RelativeToTelescope = new ImagingPropertyType<IImagePropertyExtrinsicCameraRelativeToTelescope>("Relative to telescope");
    }

    /// <summary>
    /// The where constraint limits the type argument to IImagingProperty types. The argument is not
    /// stored or checked at run time. It only shapes the static type of each key.
    /// </summary>
    public class ImagingPropertyType<TImagingProperty> : ImagingPropertyType 
        where TImagingProperty : IImagingProperty
    {
        /// <summary>
        /// The constructor is public, so other code can create more keys. A new key with an
        /// existing name is still not equal to the predefined field, because equality is by
        /// reference.
        /// </summary>
        public ImagingPropertyType(string name)
        {
            _name = name;
        }
        private readonly string _name;

        /// <summary>
        /// Returns only the stored name, for example "Jpeg Settings" for JpegSettings. It adds no
        /// type information, so two keys with the same name print the same text.
        /// </summary>
        public override string ToString()
        {
            return _name;
        }
    }
}

namespace Brimeto.Brasatec.Interfaces.Vision.Panorama
{
    /// <summary>
    /// Carries the new panorama state to handlers of a state change.
    /// </summary>
    public class PanoramaStateChangedEventArgs : EventArgs
    {
        public PanoramaStateChangedEventArgs(PanoramaState state)
        {
            State = state;
        }
        public PanoramaState State { get; private set; }
    }

    /// <summary>
    /// Carries one panorama estimate, set at construction and read-only afterwards.
    /// </summary>
    public class PanoramaStatusUpdateEventArgs : EventArgs
    {
        public PanoramaStatusUpdateEventArgs(IPanoramaEstimate estimate)
        {
            Estimate = estimate;
        }
        public IPanoramaEstimate Estimate { get; private set; }
    }

    /// <summary>
    /// Pairs a capture with its index. The order of the two assignments in the constructor has no
    /// effect, because each sets a separate property.
    /// </summary>
    public class PanoramaUpdateEventArgs : EventArgs
    {
        public PanoramaUpdateEventArgs(ICapture capture, int index)
        {
            ImageIndex = index;
            Capture = capture;
        }
        /// <summary>
        /// The constructor stores the index unchanged. It is not checked against a range, so
        /// negative values pass through.
        /// </summary>
        public int ImageIndex { get; private set; }
        public ICapture Capture { get; private set; }
    }
}

namespace Brimeto.Brasatec.Interfaces.Vision.Image
{
    /// <summary>
    /// Payload for image updates. It wraps one image capture that cannot be reassigned after
    /// construction.
    /// </summary>
    public class ImageUpdateEventArgs : EventArgs
    {
        public ImageUpdateEventArgs(IImageCapture image)
        {
            Image = image;
        }
        public IImageCapture Image { get; private set; }
    }
    
    /// <summary>
    /// The constructor is private and the class creates only the twelve fields below, so these are
    /// the only Resolution objects. With no Equals override, they compare by reference.
    /// </summary>
    public class Resolution
    {
        /// <summary>
        /// Each preset fixes a name, a width and a height. For example, this one is 3296 wide and
        /// 2472 high.
        /// </summary>
        public static readonly Resolution EightMP3296x2472 = new Resolution("8 MP", 3296, 2472);
        public static readonly Resolution FiveMP2592x1944 = new Resolution("5 MP", 2592, 1944);
        public static readonly Resolution QXGA2048x1536 = new Resolution("QXGA", 2048, 1536);
        public static readonly Resolution XGA1024x768 = new Resolution("XGA", 1024, 768);
        /// <summary>
        /// The quarter and sixteenth presets halve each side once and twice. XGA 1024x768 becomes
        /// 512x384 and then 256x192.
        /// </summary>
        public static readonly Resolution XGA4TH512x384 = new Resolution("XGA 1/4", 512, 384);
        public static readonly Resolution XGA16TH256x192 = new Resolution("XGA 1/16", 256, 192);
        public static readonly Resolution WVGA752x480 = new Resolution("WVGA", 752, 480);
        public static readonly Resolution WVGA4TH376x240 = new Resolution("WVGA 1/4", 376, 240);
        /// <summary>
        /// Here 752/4 = 188, but the width is 184. The sixteenth is taken from the values as
        /// written, not computed.
        /// </summary>
        public static readonly Resolution WVGA16TH184x120 = new Resolution("WVGA 1/16", 184, 120);
        public static readonly Resolution VGA640x480 = new Resolution("VGA", 640, 480);
        public static readonly Resolution QVGA320x240 = new Resolution("QVGA", 320, 240);
        public static readonly Resolution QQVGA160x120 = new Resolution("QQVGA", 160, 120);

        /// <summary>
        /// The name is only used by ToString. Width and Height are exposed separately.
        /// </summary>
        private readonly String _name;

        private Resolution(String name, int width, int height)
        {
            _name = name;
            Width = width;
            Height = height;
        }
        
        /// <summary>
        /// The private setter is only used by the constructor, so sizes stay fixed for the shared
        /// static instances.
        /// </summary>
        public int Width { get; private set; }
        public int Height { get; private set; }

        /// <summary>
        /// Joins the name and the two sizes, so VGA640x480 prints as "VGA 640 x 480".
        /// </summary>
        public override string ToString()
        {
            return String.Format("{0} {1} x {2}", _name, Width, Height);
        }

    }
}

namespace Brimeto.Brasatec.Interfaces.Vision.Focus
{    
    /// <summary>
    /// Reports a new focus distance as a double. The value is passed through without checking its
    /// range or its unit.
    /// </summary>
    public class FocusChangedEventArgs : EventArgs
    {
        public FocusChangedEventArgs(double focusDistance)
        {
            FocusDistance = focusDistance;
        }
        public double FocusDistance { get; private set; }
    }

    /// <summary>
    /// Wraps the new FocusState for handlers of a focus state change.
    /// </summary>
    public class FocusStateChangedEventArgs : EventArgs
    {
        public FocusStateChangedEventArgs(FocusState state)
        {
            State = state;
        }
        public FocusState State { get; private set; }
    }
}

namespace Brimeto.Brasatec.Interfaces.Vision.Camera
{
    /// <summary>
    /// Holds the predefined feature keys, in the same pattern as ImagingPropertyType. There are
    /// four of them, and each is typed by its feature interface.
    /// </summary>
    public class CameraFeatureType
    {
        public static readonly CameraFeatureType<ICameraFeatureImage> Image = new CameraFeatureType<ICameraFeatureImage>("Image");
        /// <summary>
        /// The field is named Panoramic but its display name is "Panorama", so ToString gives the
        /// latter.
        /// </summary>
        public static readonly CameraFeatureType<ICameraFeaturePanorama> Panoramic = new CameraFeatureType<ICameraFeaturePanorama>("Panorama");
        public static readonly CameraFeatureType<ICameraFeatureVideo> Video = new CameraFeatureType<ICameraFeatureVideo>("Video");
        public static readonly CameraFeatureType<ICameraFeatureFocus> Focus = new CameraFeatureType<ICameraFeatureFocus>("Focus");
    }
    /// <summary>
    /// The type argument must implement ICameraFeature. The argument is not kept at run time and
    /// only appears in the static type of the key.
    /// </summary>
    public class CameraFeatureType<TCameraFeature>:CameraFeatureType
        where TCameraFeature : ICameraFeature
    {
        public CameraFeatureType(string name)
        {
            _name = name;
        }
        private readonly string _name;

        /// <summary>
        /// Returns the display name given to the constructor.
        /// </summary>
        public override string ToString()
        {
            return _name;
        }
    }
}

namespace Brimeto.Brasatec.Interfaces.Vision.Calibration
{
    /// <summary>
    /// Adds vision parameter keys to the shared calibration parameter type. The name is passed on
    /// to the base constructor.
    /// </summary>
    public class CalibrationParameterTypeVision : Brimeto.Brasatec.Interfaces.Calibration.CalibrationParameterType
    {
        public CalibrationParameterTypeVision(string name) : base(name)
        {
        }

        /// <summary>
        /// The generic subclass ties this key to ICalibrationParameterCameraInformation. It is
        /// created once and shared by all readers.
        /// </summary>
        public static readonly CalibrationParameterTypeVision<ICalibrationParameterCameraInformation> CameraInformation = new CalibrationParameterTypeVision<ICalibrationParameterCameraInformation>("Camera Information");
    }
    /// <summary>
    /// Adds no members. Its only role is to carry the parameter interface as a type argument, which
    /// must implement ICalibrationParameter.
    /// </summary>
    public class CalibrationParameterTypeVision<TCalibrationParameter> : CalibrationParameterTypeVision
        where TCalibrationParameter : Brimeto.Brasatec.Interfaces.Calibration.ICalibrationParameter
    {
        public CalibrationParameterTypeVision(string name) : base(name)
        {
        }
    }

    /// <summary>
    /// The constructor is private and the fields hold CalibrationType&lt;T&gt; objects, not
    /// CalibrationTypeVision ones, so this class only acts as a holder for the vision calibration
    /// keys.
    /// </summary>
    public class CalibrationTypeVision : Brimeto.Brasatec.Interfaces.Calibration.CalibrationType
    {
        /// <summary>
        /// The type argument is the container class itself. CameraCalibration.Type returns this
        /// same object, which links the key and the container both ways.
        /// </summary>
        public static readonly Brimeto.Brasatec.Interfaces.Calibration.CalibrationType<CameraCalibration> Camera = new Brimeto.Brasatec.Interfaces.Calibration.CalibrationType<CameraCalibration>("Camera");
        public static readonly Brimeto.Brasatec.Interfaces.Calibration.CalibrationType<CameraCalibrationAutomatic> CameraAutomatic = new Brimeto.Brasatec.Interfaces.Calibration.CalibrationType<CameraCalibrationAutomatic>("CameraAutomatic");
        public static readonly Brimeto.Brasatec.Interfaces.Calibration.CalibrationType<CameraCalibrationReset> CameraReset = new Brimeto.Brasatec.Interfaces.Calibration.CalibrationType<CameraCalibrationReset>("CameraReset");

        private CalibrationTypeVision(string name):base(name)
        {            
        }

    }

    /// <summary>
    /// Abstract container for the two-face camera calibration. Subclasses must assign the step
    /// properties, and any they leave unset stay null.
    /// </summary>
    public abstract class CameraCalibration : Brimeto.Brasatec.Interfaces.Calibration.CalibrationContainer
    {
        /// <summary>
        /// Returns the shared Camera key, so every subclass reports the same calibration type
        /// regardless of how it builds its steps.
        /// </summary>
        public override Brimeto.Brasatec.Interfaces.Calibration.CalibrationType Type
        {
            get
            {
                return Brimeto.Brasatec.Interfaces.Vision.Calibration.CalibrationTypeVision.Camera;
            }
        }
        /// <summary>
        /// Each step is typed by its kind: manual steps need the user (aiming), automatic steps run
        /// on their own, and the result step holds the computed outcome.
        /// </summary>
        public Brimeto.Brasatec.Interfaces.Calibration.ICalibrationStepManual Step1AimToTarget { get; protected set; }
        public Brimeto.Brasatec.Interfaces.Calibration.ICalibrationStepAutomatic Step2MeasureOnFace1 { get; protected set; }
        /// <summary>
        /// The number prefixes put face 1 measurement, the face change and face 2 measurement in a
        /// fixed sequence, but the class itself does not enforce that order.
        /// </summary>
        public Brimeto.Brasatec.Interfaces.Calibration.ICalibrationStepAutomatic Step3ChangeFace { get; protected set; }
        public Brimeto.Brasatec.Interfaces.Calibration.ICalibrationStepManual Step4AimToTarget { get; protected set; }
        public Brimeto.Brasatec.Interfaces.Calibration.ICalibrationStepAutomatic Step5MeasureOnFace2 { get; protected set; }
        public Brimeto.Brasatec.Interfaces.Calibration.ICalibrationStepResult Step6Result { get; protected set; }
        public Brimeto.Brasatec.Interfaces.Calibration.ICalibrationStepAutomatic Step7ApplyResults { get; protected set; }
    }
    /// <summary>
    /// Abstract container for the shorter calibration with a single measurement. It has four steps
    /// instead of seven and reports the CameraAutomatic key.
    /// </summary>
    public abstract class CameraCalibrationAutomatic : Brimeto.Brasatec.Interfaces.Calibration.CalibrationContainer
    {
        public override Brimeto.Brasatec.Interfaces.Calibration.CalibrationType Type
        {
            get
            {
                // Returns the CameraAutomatic key, so Type tells this container apart from
                // CameraCalibration even though both derive from CalibrationContainer.
                return Brimeto.Brasatec.Interfaces.Vision.Calibration.CalibrationTypeVision.CameraAutomatic;
            }
        }
        public Brimeto.Brasatec.Interfaces.Calibration.ICalibrationStepManual Step1AimToTarget { get; protected set; }
        public Brimeto.Brasatec.Interfaces.Calibration.ICalibrationStepAutomatic Step2Measure { get; protected set; }
        public Brimeto.Brasatec.Interfaces.Calibration.ICalibrationStepResult Step3Result { get; protected set; }
        /// <summary>
        /// Like the other steps, this is settable only by subclasses and stays null until they
        /// assign it.
        /// </summary>
        public Brimeto.Brasatec.Interfaces.Calibration.ICalibrationStepAutomatic Step4ApplyResults { get; protected set; }
    }
}
