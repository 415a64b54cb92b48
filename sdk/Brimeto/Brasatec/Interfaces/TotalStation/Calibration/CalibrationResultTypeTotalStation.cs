using Brimeto.Brasatec.Interfaces.Calibration;

namespace Brimeto.Brasatec.Interfaces.TotalStation.Calibration
{
    /// <summary>
    ///   Contains all the Calibration Result Types that belong to the Total Station domain
    /// </summary>
    public class CalibrationResultTypeTotalStation : CalibrationResultType
    {
        /// <summary>
        /// A private constructor means no instances of this class exist; it serves only as a holder
        /// for the static result-type entries.
        /// </summary>
        private CalibrationResultTypeTotalStation()
            : base("name")
        {
        }

        /// <summary>
        ///   Gets a type representing the Collimation error calibration.
        /// </summary>
        public static readonly CalibrationResultType<ICalibrationResultCollimationError> CollimationError = 
            new CalibrationResultType<ICalibrationResultCollimationError>("Collimation Error");

        /// <summary>
        ///   Gets a type representing the Trunnion axis error calibration.
        /// </summary>
        public static readonly CalibrationResultType<ICalibrationResultTrunnionAxisError> TrunnionAxisError = 
            new CalibrationResultType<ICalibrationResultTrunnionAxisError>("Trunnion Axis Error");

        /// <summary>
        ///   Gets a type representing the calibration on the Green High Power laser.
        /// </summary>
        public static readonly CalibrationResultType<ICalibrationResultGreenHighPowerLaserCollimationError>
            GreenHighPowerLaserCollimationError = 
            new CalibrationResultType<ICalibrationResultGreenHighPowerLaserCollimationError>(
                    "Green High Power Laser Collimation Error");

        /// <summary>
        ///   Gets a type representing the AutoFocus Offset calibration result.
        /// </summary>
        public static readonly CalibrationResultType<ICalibrationResultAutoFocusOffset>
            AutoFocusOffset = 
            new CalibrationResultType<ICalibrationResultAutoFocusOffset>(
                    "AutoFocus Offset");
    }
}
