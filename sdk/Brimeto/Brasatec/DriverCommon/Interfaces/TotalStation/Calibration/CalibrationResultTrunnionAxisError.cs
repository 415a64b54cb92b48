using Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.InstrumentErrors;
using Brimeto.Brasatec.Interfaces.Calibration;
using Brimeto.Brasatec.Interfaces.TotalStation.Calibration;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Calibration
{
    /// <inheritdoc cref="ICalibrationResultTrunnionAxisError" />
    public class CalibrationResultTrunnionAxisError : TrunnionAxisError, ICalibrationResultTrunnionAxisError

    {
        /// <summary>
        /// Creates an instance of the calibration result data class
        /// </summary>
        /// <param name="angle">See <see cref="TrunnionAxisError.Angle"/></param>
        public CalibrationResultTrunnionAxisError(double angle) : base(angle)
        {
            
        }
        /// <inheritdoc />
        public CalibrationResultType CalibrationResultType => CalibrationResultTypeTotalStation.TrunnionAxisError;
    }
}
