using Brimeto.Brasatec.Interfaces.Vision.Property;
namespace Brimeto.Brasatec.DriverCommon.Interfaces.Vision.Property
{
    using Brimeto.Brasatec.Interfaces.Vision.Property;

    /// <summary>
    /// Aperture (F-number) value
    /// </summary>
    public class ImagePropertyAperture : IImagePropertyAperture
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ImagePropertyAperture"/> class.
        /// </summary>
        /// <param name="focalNumber">The focal number. Equal to focal length reduced to pixel size divided by aperture diameter. Focal length and focal plane config are separately available properties of an image.</param>
        public ImagePropertyAperture(double focalNumber)
        {
           // Kept as given; with a focal length of 8 and an aperture diameter of 2, both in the
           // same unit, the value would be 4.
           FocalNumber = focalNumber;
        }

        /// <summary>
        /// Gets f-number (focal length divided by aperture diameter)
        /// </summary>
        public ImagingPropertyType ImagingPropertyType
        {
            // Fixed tag identifying this record as aperture data.
            get { return ImagingPropertyType.Aperture; }
        }

        /// <summary>
        /// Gets the focal number. Equal to focal length reduced to pixel size divided by aperture diameter. Focal length and focal plane config are separately available properties of an image.
        /// </summary>
        /// <value>
        /// The value of focal number.
        /// </value>
        public double FocalNumber { get; private set; }
    }
}
