using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Brasatec.Interfaces.Vision.Image;
using Brimeto.Brasatec.Interfaces.Vision.Property;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Vision.Image
{
    /// <summary>
    /// Base for captures that carry a UTC timestamp and a list of imaging properties, which can be
    /// looked up by type.
    /// </summary>
    public abstract class ImagePropertyCaptureBase : IImagePropertyCapture
    {
        private DateTime _timeStamp;
        private readonly List<IImagingProperty> _properties = new List<IImagingProperty>();

        protected ImagePropertyCaptureBase(IEnumerable<IImagingProperty> cameraProperties)
        {
            // The timestamp is taken when the object is built, in UTC, and not when the sensor
            // took the picture.
            TimeStamp = DateTime.UtcNow;
            // OfType drops null entries from the list; a null cameraProperties sequence itself
            // throws here.
            _properties.AddRange(cameraProperties.OfType<IImagingProperty>());
        }

        protected void AddProperty(IImagingProperty cameraImageProperty)
        {
            // Duplicate types are not blocked, but a second property of the same type makes
            // GetProperty throw, because it uses SingleOrDefault.
            _properties.Add(cameraImageProperty);
        }

        protected void RemoveProperty(IImagingProperty cameraImageProperty)
        {
            // Removes only the first matching instance; if the instance is not in the list,
            // nothing happens.
            _properties.Remove(cameraImageProperty);
        }

        /// <summary>
        /// Return if the image capture has the requested data.
        /// </summary>
        public bool HasProperty(ImagingPropertyType type)
        {
            // Compares with ==, so the result depends on how ImagingPropertyType defines equality.
            return _properties.Any(p => p.ImagingPropertyType == type);
        }

        /// <summary>
        /// Return if the image capture has the requested data.
        /// </summary>
        public bool HasProperty<TCameraImageProperty>(ImagingPropertyType<TCameraImageProperty> type) where TCameraImageProperty : IImagingProperty
        {
            return _properties.Any(p => p.ImagingPropertyType == type);
        }

        /// <summary>
        /// Get a specific image property delivered with the image like distortion parameters or the distance measured to it.
        /// </summary>
        public IImagingProperty GetProperty(ImagingPropertyType type)
        {
            // Returns null when no property has the type, and throws InvalidOperationException
            // when more than one has it.
            return _properties.SingleOrDefault(p => p.ImagingPropertyType == type);
        }

        /// <summary>
        /// Method to get the requested image property
        /// </summary>
        /// <param name="type">Type of the image property</param>
        /// <returns>The image property otherwise null</returns>
        public TCameraImageProperty GetProperty<TCameraImageProperty>(ImagingPropertyType<TCameraImageProperty> type) where TCameraImageProperty : class, IImagingProperty
        {
            // Also returns null when the stored property is not a TCameraImageProperty, so null
            // does not prove that the type is missing.
            return _properties.SingleOrDefault(p => p.ImagingPropertyType == type) as TCameraImageProperty;
        }

        /// <summary>
        /// Gets the time stamp when this image was created.
        /// </summary>
        public DateTime TimeStamp
        {
            get { return _timeStamp; }
            private set { _timeStamp = value; }
        }

        /// <summary>
        /// Get capture type
        /// </summary>
        public virtual CaptureType CaptureType
        {
            get { return CaptureType.ImageProperty; }
        }
    }
}
