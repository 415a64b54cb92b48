using System;
using Brimeto.Brasatec.Interfaces.Calibration;

namespace Brimeto.Brasatec.Interfaces.TotalStation.Calibration 
{
    /// <summary>
    /// This calibration is used to reset the calibration 
    /// of the DNA's Autolock System.
    /// </summary>
    public abstract class AutolockCalibrationReset : CalibrationContainer
    {
        #region Step defenition

        /// <summary>
        /// The only step; it is automatic and there is no result step.
        /// </summary>
        private ICalibrationStepAutomatic _step1ResetCalibration;


        #endregion

        #region Calibration Result PropertiesSet/Get

        /// <summary>
        /// Get the CalibrationType.
        /// </summary>
        /// <see cref="CalibrationType"/>
        /// <see cref="CalibrationTypeTotalStation.AutolockReset"/>
        public override CalibrationType Type
        {
            get
            {
                // The class is named AutolockCalibrationReset although the catalogue entry is
                // AutolockReset.
                return CalibrationTypeTotalStation.AutolockReset;
            }
        }

        public ICalibrationStepAutomatic Step1ResetCalibration
        {
            get { return _step1ResetCalibration; }
            // Stays null until a derived class assigns it.
            protected set { _step1ResetCalibration = value; }
        }

        #endregion
    }
}
