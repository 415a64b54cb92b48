using System.Collections.Generic;
using System.IO;
using Brimeto.Brasatec.Interfaces.Vision.Image;
using Brimeto.Brasatec.Interfaces.Vision.Property;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Vision.Image
{
    /// <summary>
    /// Image capture holding a fixed width and height, with the format and stream supplied by
    /// subclasses.
    /// </summary>
    public abstract class ImageCaptureBase : ImagePropertyCaptureBase, IImageCapture
    {
        private int _width;
        private int _height;

        protected ImageCaptureBase(int width, int height, IEnumerable<IImagingProperty> cameraProperties) : base(cameraProperties)
        {
            // Width and height are stored as given; zero or negative values are not rejected.
            Height = height;
            Width = width;
        }

        /// <summary>
        /// Get the image stream
        /// </summary>
        public abstract Stream Stream { get; }

        /// <summary>
        /// The format of the captured image
        /// </summary>
        public abstract ImageFormatType Format { get; }

        /// <summary>
        /// The width of the image
        /// </summary>
        public int Width
        {
            get { return _width; }
            private set { _width = value; }
        }

        /// <summary>
        /// The height of the image
        /// </summary>
        public int Height
        {
            get { return _height; }
            private set { _height = value; }
        }

        /// <summary>
        /// Get capture type
        /// </summary>
        public override CaptureType CaptureType
        {
            get { return CaptureType.Image; }
        }
    }
}
