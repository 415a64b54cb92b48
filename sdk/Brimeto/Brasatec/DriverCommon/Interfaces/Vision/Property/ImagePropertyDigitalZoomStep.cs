using Brimeto.Brasatec.Interfaces.Vision.Property;
namespace Brimeto.Brasatec.DriverCommon.Interfaces.Vision.Property
{
    using Brimeto.Brasatec.Interfaces.Vision.Property;

    /// <summary>
    /// Digital zoom step indicator
    /// </summary>
    public class ImagePropertyDigitalZoomStep : IImagePropertyDigitalZoomStep
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ImagePropertyDigitalZoomStep" /> class.
        /// </summary>
        /// <param name="zoomStep">The zoom step.</param>
        public ImagePropertyDigitalZoomStep(int zoomStep)
        {
           // Any int is accepted; no upper or lower bound on the step is enforced.
           ZoomStep = zoomStep;
        }

        /// <summary>
        /// gets digital zoom step
        /// </summary>
        public ImagingPropertyType ImagingPropertyType
        {
            // Fixed tag for locating the zoom step record.
            get { return ImagingPropertyType.DigitalZoomStep; }
        }

        /// <summary>
        /// Gets the zoom step.
        /// </summary>
        /// <value>The value of zoom step.</value>
        public int ZoomStep { get; private set; }
    }
}
