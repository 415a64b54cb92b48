using Brimeto.Brasatec.Interfaces.Calibration;
using Brimeto.Brasatec.Interfaces.TotalStation.Calibration;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Calibration
{
    /// <inheritdoc cref="ICalibrationResultAutoFocusOffset"/>
    public class CalibrationResultAutoFocusOffset : ICalibrationResultAutoFocusOffset
    {
        /// <summary>
        /// Creates an instance of the calibration result data class
        /// </summary>
        /// <param name="offsetFace1">See <see cref="ICalibrationResultAutoFocusOffset.OffsetFace1"/></param>
        /// <param name="offsetFace2">See <see cref="ICalibrationResultAutoFocusOffset.OffsetFace2"/></param>
        public CalibrationResultAutoFocusOffset(double offsetFace1, double offsetFace2)
        {
            // Face 1 comes first and face 2 second. Both are plain doubles, so swapped arguments
            // compile and are stored unnoticed. Neither offset is validated, and both stay fixed
            // after construction. CalibrationResultType always reports AutoFocusOffset.
            OffsetFace1 = offsetFace1;
            OffsetFace2 = offsetFace2;
        }
        /// <summary>
        /// See <see cref="ICalibrationResultAutoFocusOffset.OffsetFace1"/>
        /// </summary>
        public double OffsetFace1 { get; private set; }
        /// <summary>
        /// See <see cref="ICalibrationResultAutoFocusOffset.OffsetFace2"/>
        /// </summary>
        public double OffsetFace2 { get; private set; }
        /// <inheritdoc />
        public CalibrationResultType CalibrationResultType => CalibrationResultTypeTotalStation.AutoFocusOffset;
    }
}
