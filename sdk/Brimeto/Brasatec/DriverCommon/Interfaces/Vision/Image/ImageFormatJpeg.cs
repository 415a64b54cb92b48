/*
 * Describes a JPEG output format whose quality is a double in the inclusive range 0.0 to 1.0,
 * while FormatType is always Jpeg.
 */
using System;
using Brimeto.Brasatec.Interfaces.Vision.Image;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Vision.Image
{
    public class ImageFormatJpeg : IImageFormatJpeg
    {
        private double _quality;

        public ImageFormatJpeg(double defaultQuality)
        {
            // Stored without the range check, so only later assignments through Quality are
            // checked.
            _quality = defaultQuality;
        }

        /// <summary>
        /// JPEG image quality (0.0 to 1.0)
        /// </summary>
        public double Quality
        {
            get { return _quality; }
            set
            {
                // Both ends are accepted: 0.0 and 1.0 pass, while -0.01 or 1.01 throws
                // ArgumentException and leaves the quality unchanged.
                if (value < 0.0)
                {
                    throw new ArgumentException("Quality must not be smaller than 0.");
                }
                if (value > 1.0)
                {
                    throw new ArgumentException("Quality must not be bigger than 1.");
                }
                _quality = value;
            }
        }

        /// <summary>
        /// Returns the type of image format
        /// </summary>
        public ImageFormatType FormatType
        {
            get { return ImageFormatType.Jpeg; }
        }
    }
}
