// Stands in for the SDK's calibration parameter key and interfaces, and the vision calibration types, that the SDK's vision slices use.
using Brimeto.Brasatec.Interfaces.Calibration;

namespace Brimeto.Brasatec.Interfaces.Calibration
{
    /// <summary>
    /// Key of a calibration parameter; keys are compared by reference.
    /// </summary>
    public class CalibrationParameterType
    {
        private readonly string name;

        protected CalibrationParameterType(string name)
        {
            this.name = name;
        }

        public override string ToString()
        {
            return name;
        }
    }

    public interface ICalibrationParameter
    {
    }
}

namespace Brimeto.Brasatec.Interfaces.Vision.Calibration
{
    public interface ICalibrationParameterCameraInformation : ICalibrationParameter
    {
    }

    public abstract class CameraCalibrationReset : CalibrationContainer
    {
        public override CalibrationType Type
        {
            get
            {
                return CalibrationTypeVision.CameraReset;
            }
        }
    }
}
