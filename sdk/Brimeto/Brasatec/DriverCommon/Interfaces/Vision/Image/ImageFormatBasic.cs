/*
 * Wraps one ImageFormatType chosen at construction and reports it unchanged through FormatType.
 */
using Brimeto.Brasatec.Interfaces.Vision.Image;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Vision.Image
{
    public class ImageFormatBasic : IImageFormat
    {
        /// <summary>
        /// Set only by the constructor.
        /// </summary>
        private ImageFormatType _format;

        public ImageFormatBasic(ImageFormatType format)
        {
            _format = format;
        }

        /// <summary>
        /// Returns the type of image format
        /// </summary>
        public ImageFormatType FormatType { get {return _format;} }
    }
}
