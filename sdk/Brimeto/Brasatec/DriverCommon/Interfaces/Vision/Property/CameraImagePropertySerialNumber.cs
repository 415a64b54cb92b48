namespace Brimeto.Brasatec.DriverCommon.Interfaces.Vision.Property
{
    using Brimeto.Brasatec.Interfaces.Vision.Property;

    /// <summary>
    /// Serial number for the camera in the specific image, that can be used to reference and choose the correct set of calibration parameters.
    /// </summary>
    public class CameraImagePropertySerialNumber : ICameraImagePropertySerialNumber
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CameraImagePropertySerialNumber"/> class.
        /// </summary>
        /// <param name="serialNumber">The serial number.</param>
        public CameraImagePropertySerialNumber(string serialNumber)
        {
	          // Stored as given; null or empty strings are not rejected, so callers matching
	          // calibration by serial must handle them.
	          SerialNumber = serialNumber;
        }

        /// <summary>
        /// Gets the serial number.
        /// </summary>
		/// <value>
		/// The value of serial number.
		/// </value>
		public string SerialNumber { get; private set; }

        /// <summary>
        /// Gets Serial number.
        /// </summary>
        public ImagingPropertyType ImagingPropertyType
        {
	        // Fixed tag for locating the serial number record.
	        get { return ImagingPropertyType.SerialNumber; }
        }
    }
}
