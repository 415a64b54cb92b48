using Brimeto.Brasatec.Interfaces.Vision.Property;
using Brimeto.Brasatec.Interfaces.Vision.Image;
namespace Brimeto.Brasatec.DriverCommon.Interfaces.Vision.Property
{
    using Brimeto.Brasatec.Interfaces.Vision.Image;
    using Brimeto.Brasatec.Interfaces.Vision.Property;

    /// <summary>
    /// Exposure level during image capture
    /// </summary>
    public class ImagePropertyExposure : IImagePropertyExposure
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ImagePropertyExposure"/> class.
        /// </summary>
        /// <param name="exposure">The exposure.</param>
        public ImagePropertyExposure(IExposure exposure)
        {
           // The reference is kept, not copied, so changes to a mutable exposure object show
           // through; null is accepted.
           Exposure = exposure;
        }

        /// <summary>
        /// gets image exposure
        /// </summary>
        public ImagingPropertyType ImagingPropertyType
        {
            // Fixed tag that separates this record from exposure compensation.
            get { return ImagingPropertyType.Exposure; }
        }

        /// <summary>
        /// Gets the exposure.
        /// </summary>
        /// <value>The value of exposure.</value>
        public IExposure Exposure { get; private set; }
    }
}
