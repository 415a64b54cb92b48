namespace Brimeto.Brasatec.DriverCommon.Interfaces.Vision.Property
{
    using Brimeto.Brasatec.Interfaces.Vision.Property;

    /// <summary>
    /// Orientation of the image.
    /// </summary>
    public class CameraImagePropertyOrientation : ICameraImagePropertyOrientation
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CameraImagePropertyOrientation"/> class.
        /// </summary>
        /// <param name="orientation">The orientation.</param>
        public CameraImagePropertyOrientation(string orientation)
        {
	          // Stored as a free string with no check, so null or empty values are kept as given.
	          Orientation = orientation;
        }

        /// <summary>
        /// Gets the orientation.
        /// </summary>
		/// <value>
		/// The value of the orientation.
		/// </value>
        public string Orientation { get; private set; }

        /// <summary>
        /// Gets Orientation.
        /// </summary>
        public ImagingPropertyType ImagingPropertyType
        {
	        // Fixed tag used to select this record among image properties.
	        get { return ImagingPropertyType.Orientation; }
        }
    }
}
