using System;
using Brimeto.Brasatec.Interfaces.Calibration;

namespace Brimeto.Brasatec.Interfaces.TotalStation.Calibration 
{
    /// <summary>
    /// Container for the compensator calibration performed on an instrument
    /// </summary>
    public abstract class CompensatorCalibration : CalibrationContainer
    {
        #region Step defenition

        /// <summary>
        /// A single automatic step with no separate result step.
        /// </summary>
        private ICalibrationStepAutomatic _step1Calibrate;

        #endregion

        #region Calibration Result PropertiesSet/Get

        /// <summary>
        /// Get the CalibrationType.
        /// </summary>
        /// <see cref="CalibrationType"/>
        /// <see cref="CalibrationTypeTotalStation.Compensator"/>
        public override CalibrationType Type
        {
            get
            {
                // Returns the shared Compensator catalogue instance.
                return CalibrationTypeTotalStation.Compensator;
            }
        }

        /// <summary>
        /// Step that performs the compensator calibration
        /// </summary>
        public ICalibrationStepAutomatic Step1Calibrate
        {
            get { return _step1Calibrate; }
            // Null until a derived class assigns it.
            protected set { _step1Calibrate = value; }
        }

        #endregion
    }
}
