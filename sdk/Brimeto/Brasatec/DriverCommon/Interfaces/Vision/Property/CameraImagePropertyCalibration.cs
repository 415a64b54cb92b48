namespace Brimeto.Brasatec.DriverCommon.Interfaces.Vision.Property
{
    using Brimeto.Brasatec.Interfaces.Vision.Property;

    /// <summary>
    /// Calibration parameters for a camera image and its target
    /// </summary>
    public class CameraImagePropertyCalibration : ICameraImagePropertyCalibration
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CameraImagePropertyCalibration"/> class.
        /// </summary>
        /// <param name="ha">The ha.</param>
        /// <param name="va">The va.</param>
        public CameraImagePropertyCalibration(double ha, double va)
        {
	          // Stored unchecked; the unit and range of ha and va are whatever the caller
	          // supplies.
	          HorizontalAngle = ha;
	          // Values are set only here, making the record read-only after construction.
	          VerticalAngle = va;
        }

	      /// <summary>
	      /// Gets the horizontal angle.
	      /// </summary>
        /// <value>The value horizontal angle.
        /// </value>
	public double HorizontalAngle { get; private set; }

        /// <summary>
        /// Gets the vertical angle.
        /// </summary>
        /// <value>
        /// The value of vertical angle.
        /// </value>
	public double VerticalAngle { get; private set; }


        /// <summary>
        /// Gets the value of calibration parameters
        /// </summary>
        public ImagingPropertyType ImagingPropertyType
        {
	        // Fixed tag identifying this record among an image's properties.
	        get { return ImagingPropertyType.Calibration; }
        }
    }
}
