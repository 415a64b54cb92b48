/*
 * Holds a single JPEG quality value under the JpegSettings kind, storing the double as passed with
 * no range check.
 */
using Brimeto.Brasatec.Interfaces.Vision.Property;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Vision.Property
{
    public class ImagePropertyJpegSettings : IImagePropertyJpegSettings
    {
        public ImagePropertyJpegSettings(double quality)
        {
            Quality = quality;
        }

        public ImagingPropertyType ImagingPropertyType => ImagingPropertyType.JpegSettings;

        public double Quality { get; private set; }
    }
}
