// Stands in for the SDK's calibration types (keys, containers, steps) and the total-station calibration interfaces.
using Brimeto.Brasatec.Interfaces.Calibration;
using Brimeto.Brasatec.Interfaces.TotalStation.Corrections;

namespace Brimeto.Brasatec.Interfaces.Calibration
{
    /// <summary>
    /// Key of a calibration; keys are compared by reference.
    /// </summary>
    public class CalibrationType
    {
        private readonly string name;

        protected CalibrationType(string name)
        {
            this.name = name;
        }

        public override string ToString()
        {
            return name;
        }
    }

    public class CalibrationType<T> : CalibrationType
    {
        public CalibrationType(string name) : base(name)
        {
        }
    }

    public class CalibrationRequirementType
    {
        private readonly string name;

        protected CalibrationRequirementType(string name)
        {
            this.name = name;
        }

        public override string ToString()
        {
            return name;
        }
    }

    public class CalibrationRequirementType<T> : CalibrationRequirementType
    {
        public CalibrationRequirementType(string name) : base(name)
        {
        }
    }

    public class CalibrationResultType
    {
        private readonly string name;

        protected CalibrationResultType(string name)
        {
            this.name = name;
        }

        public override string ToString()
        {
            return name;
        }
    }

    public class CalibrationResultType<T> : CalibrationResultType
    {
        public CalibrationResultType(string name) : base(name)
        {
        }
    }

    /// <summary>
    /// A calibration: its steps, and the key it is known by.
    /// </summary>
    public abstract class CalibrationContainer
    {
        public abstract CalibrationType Type { get; }
    }

    public interface ICalibrationStep
    {
    }

    public interface ICalibrationStepAutomatic : ICalibrationStep
    {
    }

    public interface ICalibrationStepManual : ICalibrationStep
    {
    }

    public interface ICalibrationStepResult : ICalibrationStep
    {
    }
}

namespace Brimeto.Brasatec.Interfaces.TotalStation.Calibration
{
    public interface ICalibrationRequirementSlopeDistance
    {
        double SlopeDistanceMin { get; }
        double SlopeDistanceMax { get; }
    }

    public interface ICalibrationRequirementVerticalAngle
    {
        double VerticalAngleMin { get; }
        double VerticalAngleMax { get; }
    }

    public interface ICalibrationResultAutoFocusOffset
    {
        double OffsetFace1 { get; }
        double OffsetFace2 { get; }
    }

    public interface ICalibrationResultCollimationError : ICollimationError
    {
    }

    public interface ICalibrationResultGreenHighPowerLaserCollimationError : IGreenHighPowerLaserCollimationError
    {
    }

    public interface ICalibrationResultTrunnionAxisError : ITrunnionAxisError
    {
    }

    public abstract class GreenHighPowerLaserCalibration : CalibrationContainer
    {
        public override CalibrationType Type
        {
            get { return CalibrationTypeTotalStation.GreenHighPowerLaser; }
        }
    }

    public abstract class LaserCalibration : CalibrationContainer
    {
        public override CalibrationType Type
        {
            get { return CalibrationTypeTotalStation.LaserCalibration; }
        }
    }

    public abstract class LaserFocusCalibration : CalibrationContainer
    {
        public override CalibrationType Type
        {
            get { return CalibrationTypeTotalStation.LaserFocus; }
        }
    }

    public abstract class TrunnionAxisErrorCalibration : CalibrationContainer
    {
        public override CalibrationType Type
        {
            get { return CalibrationTypeTotalStation.TrunnionAxisError; }
        }
    }
}
