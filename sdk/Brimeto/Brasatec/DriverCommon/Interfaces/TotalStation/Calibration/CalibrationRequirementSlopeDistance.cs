using Brimeto.Brasatec.Interfaces.Calibration;
using Brimeto.Brasatec.Interfaces.TotalStation.Calibration;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Calibration
{
    /// <inheritdoc cref="ICalibrationRequirementSlopeDistance"/>
    public class CalibrationRequirementSlopeDistance : ICalibrationRequirementSlopeDistance
    {
        /// <summary>
        /// Creates a instance of the calibration requirement slope distance data class
        /// </summary>
        /// <param name="slopeDistanceMin">See <see cref="ICalibrationRequirementSlopeDistance.SlopeDistanceMin"/></param>
        /// <param name="slopeDistanceMax">See <see cref="ICalibrationRequirementSlopeDistance.SlopeDistanceMax"/></param>
        public CalibrationRequirementSlopeDistance(double slopeDistanceMin, double slopeDistanceMax)
        {
            // The constructor does not check that min is at most max. Swapped or equal bounds are
            // stored silently, so any consumer that tests a distance against this range has to
            // handle that case itself. Type always reports SlopeDistance.
            SlopeDistanceMax = slopeDistanceMax;
            SlopeDistanceMin = slopeDistanceMin;
        }

        /// <inheritdoc />
        public CalibrationRequirementType Type => CalibrationRequirementTypeTotalstation.SlopeDistance;

        /// <summary>
        /// See <see cref="ICalibrationRequirementSlopeDistance.SlopeDistanceMin"/>
        /// </summary>
        public double SlopeDistanceMin { get; private set; }

        /// <summary>
        /// See <see cref="ICalibrationRequirementSlopeDistance.SlopeDistanceMax"/>
        /// </summary>
        public double SlopeDistanceMax { get; private set; }

    }
}
