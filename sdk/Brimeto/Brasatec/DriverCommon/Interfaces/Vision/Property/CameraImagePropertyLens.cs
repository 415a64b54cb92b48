using Brimeto.Brasatec.Interfaces.Vision.Property;
namespace Brimeto.Brasatec.DriverCommon.Interfaces.Vision.Property
{
    using Brimeto.Brasatec.Interfaces.Vision.Property;

    /// <summary>
    /// Lens model and lens id needed to identify a specific lens from some camera model types.
    /// </summary>
    public class CameraImagePropertyLens : ICameraImagePropertyLens
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CameraImagePropertyLens"/> class.
        /// </summary>
        /// <param name="lensModel">The lens model.</param>
        /// <param name="lensId">The lens id.</param>
        public CameraImagePropertyLens(string lensModel, string lensId)
        {
	          // Either string may be null or empty; both are stored without validation.
	          LensId = lensId;
	          // Note the constructor takes model first and id second, while assignment order here
	          // is reversed; only the parameter names decide which field gets which.
	          LensModel = lensModel;
        }

        /// <summary>
        /// Gets Lens model, lens ID.
        /// </summary>
	      public ImagingPropertyType ImagingPropertyType
        {
	        // Fixed tag that identifies this record as lens data.
	        get { return ImagingPropertyType.Lens; }
        }

      /// <summary>
      /// Gets  the lens model.
      /// </summary>
		/// <value>
		/// The value of the lens model.
		/// </value>
	    public string LensModel { get; private set; }

      /// <summary>
      /// Gets  the lens id.
      /// </summary>
		/// <value>
		/// The value of the lens id.
		/// </value>
	    public string LensId { get; private set; }
    }
}
