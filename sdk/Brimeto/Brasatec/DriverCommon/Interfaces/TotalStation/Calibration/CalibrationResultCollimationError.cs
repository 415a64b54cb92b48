using Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.InstrumentErrors;
using Brimeto.Brasatec.Interfaces.Calibration;
using Brimeto.Brasatec.Interfaces.TotalStation.Calibration;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Calibration
{
    /// <inheritdoc cref="ICalibrationResultCollimationError" />
    public class CalibrationResultCollimationError : CollimationErrorBase, ICalibrationResultCollimationError
    {
        /// <summary>
        /// Creates an instance of the calibration result data class
        /// </summary>
        /// <param name="horizontalAngle">See <see cref="CollimationErrorBase.HorizontalAngle"/></param>
        /// <param name="verticalAngle">See <see cref="CollimationErrorBase.VerticalAngle"/></param>
        public CalibrationResultCollimationError(double horizontalAngle, double verticalAngle) : base(horizontalAngle, verticalAngle)
        {
        }

        /// <inheritdoc />
        public CalibrationResultType CalibrationResultType => CalibrationResultTypeTotalStation.CollimationError;
    }
}
