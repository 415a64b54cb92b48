using Brimeto.Brasatec.Interfaces.Calibration;

namespace Brimeto.Brasatec.Interfaces.TotalStation.Calibration
{
    /// <summary>
    /// Contains all the Calibration Types that belong to the Total Station domain
    /// </summary>
    public class CalibrationTypeTotalStation : CalibrationType
    {
        /// <summary>
        /// The private constructor stops outside instantiation; the entries below are generic
        /// CalibrationType instances created through their own constructors.
        /// </summary>
        private CalibrationTypeTotalStation(string name)
            : base(name)
        {
        }

        /// <summary>
        /// Gets a type representing the compensator calibration.
        /// </summary>
        public static readonly CalibrationType<CompensatorCalibration> Compensator = 
            new CalibrationType<CompensatorCalibration>("Compensator");

        /// <summary>
        /// Gets a type representing the CollimationAndTrunnionAxisError calibration.
        /// </summary>
        public static readonly CalibrationType<CollimationAndTrunnionAxisErrorCalibration> CollimationAndTrunnionAxisError = 
            new CalibrationType<CollimationAndTrunnionAxisErrorCalibration>("CollimationAndTrunnionAxisError");

        /// <summary>
        /// Gets a type representing an AutoFocus calibration.
        /// </summary>
        public static readonly CalibrationType<AutoFocusCalibration> AutoFocus = 
            new CalibrationType<AutoFocusCalibration>("AutoFocus");

        /// <summary>
        /// Gets a type representing an Autolock calibration.
        /// </summary> 
        public static readonly CalibrationType<AutolockCalibration> Autolock = 
            new CalibrationType<AutolockCalibration>("Autolock");

        /// <summary>
        /// Gets a type representing the GreenHighPowerLaser calibration.
        /// </summary>
        public static readonly CalibrationType<GreenHighPowerLaserCalibration> GreenHighPowerLaser = 
            new CalibrationType<GreenHighPowerLaserCalibration>("GreenHighPowerLaser");

        /// <summary>
        /// Gets a type representing the Field calibration automatic.
        /// </summary>
        public static readonly CalibrationType<FieldCalibrationAutomatic> FieldCalibrationAutomatic = 
            new CalibrationType<FieldCalibrationAutomatic>("FieldCalibrationAutomatic");
        
        /// <summary>
        /// Gets a type representing the LaserFocus calibration.
        /// </summary>
        public static readonly CalibrationType<LaserFocusCalibration> LaserFocus = 
            new CalibrationType<LaserFocusCalibration>("LaserFocus");

        /// <summary>
        /// Gets a type representing the TrunnionAxisError calibration.
        /// </summary>
        public static readonly CalibrationType<TrunnionAxisErrorCalibration> TrunnionAxisError = 
            new CalibrationType<TrunnionAxisErrorCalibration>("TrunnionAxisError");

        /// <summary>
        /// Gets a type representing the Autolock calibration reset.
        /// </summary>
        public static readonly CalibrationType<AutolockCalibrationReset> AutolockReset = 
            new CalibrationType<AutolockCalibrationReset>("Autolock reset");

        /// <summary>
        /// Gets a type representing the Laser calibration.
        /// </summary>
        public static readonly CalibrationType<LaserCalibration> LaserCalibration = 
            new CalibrationType<LaserCalibration>("LaserCalibration");

        /// <summary>
        /// Gets a type representing the AutolockAutomatic calibration.
        /// </summary>
        public static readonly CalibrationType<AutolockCalibrationAutomatic> AutolockAutomatic = 
            new CalibrationType<AutolockCalibrationAutomatic>("Autolock automatic");

        /// <summary>
        /// Gets a type representing the CollimationError calibration.
        /// </summary>
        public static readonly CalibrationType<CollimationErrorCalibration> CollimationError = 
            new CalibrationType<CollimationErrorCalibration>("CollimationError");
    }
}
