using Brimeto.Brasatec.Interfaces.Vision.Image;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Vision.Image
{
    /// <summary>
    /// Automatic exposure has no settings of its own; only its type is reported.
    /// </summary>
    public class ExposureAutomatic : IExposureAutomatic
    {
        /// <summary>
        /// Returns the type of exposure
        /// </summary>
        public ExposureType ExposureType
        {
            get { return ExposureType.Automatic; }
        }
    }
}
