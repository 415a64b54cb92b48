using Brimeto.Brasatec.Interfaces.Vision.Property;
namespace Brimeto.Brasatec.DriverCommon.Interfaces.Vision.Property
{
    using Brimeto.Brasatec.Interfaces.Vision.Property;

    /// <summary>
    /// Exposure change during capture due to exposure compensation
    /// </summary>
    public class ImagePropertyExposureCompensation : IImagePropertyExposureCompensation
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ImagePropertyExposureCompensation"/> class.
        /// </summary>
        /// <param name="eValue">The e value.</param>
        public ImagePropertyExposureCompensation(double eValue)
        {
	          // Any double is kept, including zero, negative, NaN or infinity.
	          ExposureValue = eValue;
        }

        /// <summary>
        /// Gets exposure compensation value
        /// </summary>
        public ImagingPropertyType ImagingPropertyType
        {
            // Fixed tag distinguishing compensation from the plain exposure record.
            get { return ImagingPropertyType.ExposureCompensation; }
        }

        /// <summary>
        /// Gets the exposure value.
        /// </summary>
        /// <value>
        /// The value of exposure.
        /// </value>
        public double ExposureValue { get; private set; }
    }
}
