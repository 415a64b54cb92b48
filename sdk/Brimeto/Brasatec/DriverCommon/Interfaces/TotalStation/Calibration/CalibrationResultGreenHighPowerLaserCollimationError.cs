using Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.InstrumentErrors;
using Brimeto.Brasatec.Interfaces.Calibration;
using Brimeto.Brasatec.Interfaces.TotalStation.Calibration;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Calibration
{
    /// <inheritdoc cref="ICalibrationResultGreenHighPowerLaserCollimationError" />
    public class CalibrationResultGreenHighPowerLaserCollimationError : CollimationErrorBase, ICalibrationResultGreenHighPowerLaserCollimationError
    {
        /// <summary>
        /// Creates an instance of the calibration result data class
        /// </summary>
        /// <param name="horizontalAngle">See <see cref="CollimationErrorBase.HorizontalAngle"/></param>
        /// <param name="verticalAngle">See <see cref="CollimationErrorBase.VerticalAngle"/></param>
        public CalibrationResultGreenHighPowerLaserCollimationError(double horizontalAngle, double verticalAngle) : base(horizontalAngle, verticalAngle)
        {
        }
        /// <inheritdoc />
        public CalibrationResultType CalibrationResultType => CalibrationResultTypeTotalStation.GreenHighPowerLaserCollimationError;
    }
}
