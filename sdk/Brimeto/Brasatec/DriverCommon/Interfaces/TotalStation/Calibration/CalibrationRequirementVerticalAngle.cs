using Brimeto.Brasatec.Interfaces.Calibration;
using Brimeto.Brasatec.Interfaces.TotalStation.Calibration;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Calibration
{

    /// <inheritdoc cref="ICalibrationRequirementVerticalAngle"/>
    public class CalibrationRequirementVerticalAngle : ICalibrationRequirementVerticalAngle
    {
        /// <summary>
        /// Creates a instance of the calibration requirement vertical angle data class
        /// </summary>
        /// <param name="verticalAngleMin">See <see cref="ICalibrationRequirementVerticalAngle.VerticalAngleMin"/></param>
        /// <param name="verticalAngleMax">See <see cref="ICalibrationRequirementVerticalAngle.VerticalAngleMax"/></param>
        public CalibrationRequirementVerticalAngle(double verticalAngleMin, double verticalAngleMax)
        {
            // The constructor does not check that min is at most max. Swapped or equal bounds are
            // stored silently, so any consumer that tests an angle against this range has to
            // handle that case itself. Type always reports VerticalAngle.
            VerticalAngleMin = verticalAngleMin;
            VerticalAngleMax = verticalAngleMax;
        }

        /// <inheritdoc />
        public CalibrationRequirementType Type => CalibrationRequirementTypeTotalstation.VerticalAngle;

        /// <summary>
        /// See <see cref="ICalibrationRequirementVerticalAngle.VerticalAngleMin"/>
        /// </summary>
        public double VerticalAngleMin { get; private set; }

        /// <summary>
        /// See <see cref="ICalibrationRequirementVerticalAngle.VerticalAngleMax"/>
        /// </summary>
        public double VerticalAngleMax { get; private set; }
    }
}
