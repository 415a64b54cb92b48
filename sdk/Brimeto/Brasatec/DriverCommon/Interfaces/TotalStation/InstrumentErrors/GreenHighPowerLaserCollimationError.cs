using Brimeto.Brasatec.Interfaces.TotalStation.Corrections;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.InstrumentErrors
{
    /// <inheritdoc cref="IGreenHighPowerLaserCollimationError" />
    public class GreenHighPowerLaserCollimationError : CollimationErrorBase, IGreenHighPowerLaserCollimationError
    {
        /// <summary>
        /// Creates a new instance of the data class
        /// </summary>
        /// <param name="verticalAngle">See <see cref="ICollimationError.VerticalAngle"/></param>
        /// <param name="horizontalAngle">See <see cref="ICollimationError.HorizontalAngle"/></param>
        public GreenHighPowerLaserCollimationError(double horizontalAngle, double verticalAngle) : base(horizontalAngle, verticalAngle)
        {
        }
    }
}
