using System;
using Brimeto.Brasatec.Interfaces.Calibration;

namespace Brimeto.Brasatec.Interfaces.TotalStation.Calibration 
{
    /// <summary>
    /// This calibration is used to calibrate an instrument on its 
    /// collimation error.
    /// </summary>
    public abstract class CollimationErrorCalibration : CalibrationContainer
    {
        #region Step defenition

        /// <summary>
        /// The collimation-only calibration uses the same first two steps as the combined
        /// collimation and trunnion axis calibration.
        /// </summary>
        private ICalibrationStepManual _step1MeasureLoop;
        private ICalibrationStepResult _step2Results;
        
        #endregion

        #region Calibration Result PropertiesSet/Get

        /// <summary>
        /// Get the CalibrationType.
        /// </summary>
        /// <see cref="CalibrationType"/>
        /// <see cref="CalibrationTypeTotalStation.CollimationError"/>
        public override CalibrationType Type
        {
            get
            {
                // Returns the CollimationError catalogue entry, which is different from the
                // combined collimation and trunnion axis entry.
                return CalibrationTypeTotalStation.CollimationError;
            }
        }

        /// <summary>
        /// First step of the CollimationError calibration
        /// </summary>
        public ICalibrationStepManual Step1MeasureLoop
        {
            get { return _step1MeasureLoop; }
            // Protected, so only a derived class can supply the step; until then it is null.
            protected set { _step1MeasureLoop = value; }
        }

        /// <summary>
        /// Last step of the CollimationError calibration
        /// </summary>
        public ICalibrationStepResult Step2Results
        {
            get { return _step2Results; }
            protected set { _step2Results = value; }
        }

        #endregion
    }
}
