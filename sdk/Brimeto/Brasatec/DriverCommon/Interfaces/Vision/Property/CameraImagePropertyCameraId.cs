using Brimeto.Brasatec.Interfaces.Vision.Property;
namespace Brimeto.Brasatec.DriverCommon.Interfaces.Vision.Property
{
    using Brimeto.Brasatec.Interfaces.Vision.Property;

    /// <summary>
    /// Camera ID for a specific image that can be used to reference calibration parameters.
    /// </summary>
    public class CameraImagePropertyCameraId : ICameraImagePropertyCameraId
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CameraImagePropertyCameraId"/> class.
        /// </summary>
        /// <param name="id">The id.</param>
        public CameraImagePropertyCameraId(int id)
        {
            // Any int is accepted, including zero and negatives; the value is never changed
            // afterwards.
            ID = id;
        }

        /// <summary>
        /// Gets the value of camera ID
        /// </summary>
        /// <value>The value of camera ID.</value>
        public int ID { get; private set; }

        /// <summary>
        /// Gets Camera ID.
        /// </summary>
        public ImagingPropertyType ImagingPropertyType
        {
            // Fixed tag used to find the camera ID among an image's properties.
            get { return ImagingPropertyType.CameraID; }
        }
    }
}
