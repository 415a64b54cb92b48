namespace Brimeto.Brasatec.DriverCommon.Interfaces.Vision.Property
{
    using Brimeto.Brasatec.Interfaces.Vision.Property;

    /// <summary>
    /// Auto-focus calibration parameters
    /// </summary>
    public class CameraImagePropertyAutoFocusCalibration : ICameraImagePropertyAutoFocusCalibration
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CameraImagePropertyAutoFocusCalibration" /> class.
        /// </summary>
        /// <param name="offsetFace1">focus offset when face 1</param>
        /// <param name="offsetFace2">focus offset when face 2</param>
        public CameraImagePropertyAutoFocusCalibration(double offsetFace1, double offsetFace2)
        {
	          // Both offsets are stored as given; no range or sign check is made.
	          OffsetFace1 = offsetFace1;
	          // Face 2 is kept separate from face 1 so a reader picks the offset by the instrument
	          // face in use.
	          OffsetFace2 = offsetFace2;
        }

        /// <summary>
        /// Gets the value of auto-focus calibration parameters
        /// </summary>
        public ImagingPropertyType ImagingPropertyType
        {
            // Fixed tag that lets a reader of a property list cast to this type without inspecting
            // values.
            get { return ImagingPropertyType.AutoFocusCalibration; }
        }

        /// <summary>
        /// focus offset when face 1
        /// </summary>
        /// <value>
        /// The value of offset face1.
        /// </value>
	      public double OffsetFace1 { get; private set; }

        /// <summary>
        /// focus offset when face 2
        /// </summary>
	      /// <value>
	      /// The value of offset face2.
	      /// </value>
	      public double OffsetFace2 { get; private set; }
    }
}
