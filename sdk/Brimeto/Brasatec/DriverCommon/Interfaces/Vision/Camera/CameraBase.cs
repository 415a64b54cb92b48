using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Brasatec.Interfaces.Vision.Camera;
using Brimeto.Brasatec.Interfaces.Vision.CaptureParameter;
using Brimeto.Brasatec.Interfaces.Vision.Property;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Vision.Camera
{
    /// <summary>
    /// Common implementation of the <see cref="Brimeto.Brasatec.Interfaces.Vision.Camera.ICamera"/> interface.
    /// </summary>
    public abstract class CameraBase : ICamera
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CameraBase"/> class with the given <see cref="CameraInformation"/>.
        /// </summary>
        /// <param name="cameraInfo">Camera information of the camera.</param>
        protected CameraBase(CameraInformation cameraInfo)
        {
            CameraInfo = cameraInfo;
            // Parameter starts as an empty list rather than null; it has a public setter, so
            // callers can still replace it, including with null.
            Parameter = new System.Collections.Generic.List<ICaptureParameter>();
        }

        #region ICamera members

        private CameraInformation cameraInfo;

        /// <summary>
        /// Gets the camera information of this camera.
        /// </summary>
        /// <seealso cref="Brimeto.Brasatec.Interfaces.Vision.Camera.ICamera.CameraInfo"/>
        public CameraInformation CameraInfo
        {
            get { return cameraInfo; }
            private set { cameraInfo = value; }
        }

        /// <summary>
        /// Determines if a property with the given imaging propery type exists.
        /// </summary>
        /// <param name="type">Imaging property type.</param>
        /// <returns>True if the property exists. False otherwise.</returns>
        /// <seealso cref="Brimeto.Brasatec.Interfaces.Vision.Camera.ICamera.HasProperty"/>
        public bool HasProperty(ImagingPropertyType type)
        {
            return this.Properties.Any(p => p.ImagingPropertyType == type);
        }

        /// <summary>
        /// Gets the property with the given imaging propery type.
        /// </summary>
        /// <param name="type">Imaging property type.</param>
        /// <returns>The property with the given imaging propery type.</returns>
        /// <seealso cref="Brimeto.Brasatec.Interfaces.Vision.Camera.ICamera.GetProperty"/>
        public IImagingProperty GetProperty(ImagingPropertyType type)
        {
            // SingleOrDefault returns null when no property has the type and throws when more than
            // one does, so Properties must hold at most one property per type.
            return Properties.SingleOrDefault(p => p.ImagingPropertyType == type);
        }

        /// <summary>
        /// Gets the property with the given imaging propery type.
        /// </summary>
        /// <param name="type">Imaging property type.</param>
        /// <returns>The property with the given imaging propery type.</returns>
        /// <seealso cref="Brimeto.Brasatec.Interfaces.Vision.Camera.ICamera.GetProperty"/>
        public TCameraImageProperty GetProperty<TCameraImageProperty>(ImagingPropertyType<TCameraImageProperty> type)
            where TCameraImageProperty : class, IImagingProperty
        {
            // Besides the null returned for a missing type, null is also returned when the
            // property found is not a TCameraImageProperty.
            return this.Properties.SingleOrDefault(p => p.ImagingPropertyType == type) as TCameraImageProperty;
        }

        /// <summary>
        /// Gets a list with the properties which are supported by this camera.
        /// </summary>
        /// <value>List with supported properties.</value>
        /// <remarks>Derived classes must override this property to implement the concrete logic behind the interface method.</remarks>
        /// <seealso cref="ImagingPropertyType"/>
        /// <seealso cref="IImagingProperty"/>
        public abstract IEnumerable<IImagingProperty> Properties { get; }

        /// <summary>
        /// Determines if a feature with the given camera feature type exists.
        /// </summary>
        /// <param name="type">Camera feature type.</param>
        /// <returns>True if the feature exists. False otherwise.</returns>
        /// <seealso cref="Brimeto.Brasatec.Interfaces.Vision.Camera.ICamera.HasFeature"/>
        public bool HasFeature(CameraFeatureType type)
        {
            return Features.Any(f => f.FeatureType == type);
        }

        /// <summary>
        /// Gets the feature with the given camera feature type.
        /// </summary>
        /// <param name="type">Camera feature type.</param>
        /// <returns>The camera feature with the given camera feature type.</returns>
        /// <seealso cref="Brimeto.Brasatec.Interfaces.Vision.Camera.ICamera.GetFeature"/>
        public ICameraFeature GetFeature(CameraFeatureType type)
        {
            // SingleOrDefault throws when more than one feature has the type, so Features must
            // hold at most one feature per type.
            return Features.SingleOrDefault(f => f.FeatureType == type);
        }

        /// <summary>
        /// Gets the feature with the given camera feature type.
        /// </summary>
        /// <param name="type">Camera feature type.</param>
        /// <returns>The camera feature with the given camera feature type.</returns>
        /// <seealso cref="Brimeto.Brasatec.Interfaces.Vision.Camera.ICamera.GetFeature"/>
        public TCameraFeature GetFeature<TCameraFeature>(CameraFeatureType<TCameraFeature> type)
            where TCameraFeature : class, ICameraFeature
        {
            // Returns null both when no feature has the type and when the matching feature is not
            // a TCameraFeature.
            return Features.SingleOrDefault(p => p.FeatureType == type) as TCameraFeature;
        }

        /// <summary>
        /// Derived classes must override this property to implement the concrete logic behind the interface method.
        /// </summary>
        /// <value>List with supported features.</value>
        protected abstract IEnumerable<ICameraFeature> Features { get; }

        #endregion

        #region ICameraCaptureParameter members

        /// <summary>
        /// The intersection of the SupportedParameter of the camera and the FeatureSets.
        /// </summary>
        /// <seealso cref="IsSupported"/>
        public virtual IEnumerable<ICaptureParameter> Parameter { get; set; }

        /// <summary>
        /// Determines if a capture parameter type is supported
        /// </summary>
        /// <param name="captureParameterType">Capture parameter type.</param>
        /// <returns>True is capture parameter is supported, False otherwise.</returns>
        /// <seealso cref="Brimeto.Brasatec.Interfaces.Vision.CaptureParameter.ICaptureParameter"/>
        /// <seealso cref="Brimeto.Brasatec.Interfaces.Vision.CaptureParameter.CaptureParameterType"/>
        /// <seealso cref="Brimeto.Brasatec.Interfaces.Vision.Camera.ICamera.ListSupportedCaptureParameterTypes"/>
        public bool IsSupported(CaptureParameterType captureParameterType)
        {
            // The full list is rebuilt from all features on each call; because
            // ListSupportedCaptureParameterTypes is virtual, an override also changes what
            // IsSupported reports.
            return this.ListSupportedCaptureParameterTypes().Contains(captureParameterType);
        }

        /// <summary>
        /// Creates a capture parameter object of the given type.
        /// </summary>
        /// <param name="captureParameterType">Capture parameter type.</param>
        /// <returns>Capture parameter.</returns>
        /// <exception cref="Brimeto.Brasatec.NotSupportedModeException">Thrown if the capture parameter type is not supported.</exception>
        /// <seealso cref="Brimeto.Brasatec.Interfaces.Vision.CaptureParameter.ICaptureParameter"/>
        /// <seealso cref="Brimeto.Brasatec.Interfaces.Vision.CaptureParameter.CaptureParameterType"/>
        /// <seealso cref="Brimeto.Brasatec.Interfaces.Vision.Camera.ICamera.ListSupportedCaptureParameterTypes"/>
        /// <seealso cref="Brimeto.Brasatec.NotSupportedModeException"/>
        public virtual ICaptureParameter CreateCaptureParameter(CaptureParameterType captureParameterType)
        {
            // Any already walks Features; the loop below walks it again, so Features is enumerated
            // twice and must give the same features, in the same order, each time.
            if (Features.Any(f => f.IsSupported(captureParameterType)))
            {
                foreach (ICameraFeature feature in this.Features)
                {
                    if (feature.IsSupported(captureParameterType))
                    {
                        // The first feature in Features order that supports the type creates the
                        // parameter, so when features overlap, their order decides which one wins.
                        return feature.CreateCaptureParameter(captureParameterType);
                    }
                }
            }
            // Reached when no feature supports the type, including when Features is empty.
            throw new NotSupportedModeException(string.Format("Parameter type {0} not supported", captureParameterType));
        }

        /// <summary>
        /// Lists the supported capture parameter types.
        /// </summary>
        /// <returns>List with the supported capture parameter types.</returns>
        /// <seealso cref="Brimeto.Brasatec.Interfaces.Vision.CaptureParameter.ICaptureParameter"/>
        /// <seealso cref="Brimeto.Brasatec.Interfaces.Vision.CaptureParameter.CaptureParameterType"/>
        /// <seealso cref="Brimeto.Brasatec.Interfaces.Vision.Camera.ICamera.CreateCaptureParameter"/>
        /// <seealso cref="Brimeto.Brasatec.Interfaces.Vision.Camera.ICamera.IsSupported"/>
        public virtual IEnumerable<CaptureParameterType> ListSupportedCaptureParameterTypes()
        {
            // A new list is built on every call, so callers may keep or change the result without
            // affecting the camera.
            List<CaptureParameterType> supportedParameterTypes = new List<CaptureParameterType>();

            foreach (ICameraFeature feature in this.Features)
            {
                foreach (CaptureParameterType featureSupportedParamterType in feature.ListSupportedCaptureParameterTypes())
                {
                    // A type offered by several features appears once, at the place of its first
                    // occurrence. Contains makes this quadratic in the number of types, which is
                    // acceptable for short lists.
                    if (!supportedParameterTypes.Contains(featureSupportedParamterType))
                    {
                        supportedParameterTypes.Add(featureSupportedParamterType);
                    }
                }
            }
            return supportedParameterTypes;
        }
        #endregion
    }
}
