using System;
using Brimeto.Brasatec.Interfaces.Vision.Property;
namespace Brimeto.Brasatec.DriverCommon.Interfaces.Vision.Property
{
    using Brimeto.Brasatec.Interfaces.Vision.Property;

    /// <summary>
    /// The date on which the factory calibration was conducted
    /// </summary>
    public class CameraImagePropertyCalibrationDate : ICameraImagePropertyCalibrationDate
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CameraImagePropertyCalibrationDate" /> class.
        /// </summary>
        /// <param name="calibrationDate">The calibration date.</param>
        public CameraImagePropertyCalibrationDate(DateTime calibrationDate)
        {
	         // Stored as given, including its DateTime kind; no conversion to local or universal
	         // time is done.
	         CalibrationDate = calibrationDate;
        }

        /// <summary>
        /// Gets the value of calibraion date
        /// </summary>
        public ImagingPropertyType ImagingPropertyType
        {
            // Fixed tag that marks this record as the calibration date among image properties.
            get { return ImagingPropertyType.CalibrationDate; }
        }

        /// <summary>
        /// Gets the calibration date.
        /// </summary>
        /// <value>The value of Calibration date.</value>
        public DateTime CalibrationDate { get; private set; }
    }
}
