/*
 * Describes the automatic Autolock calibration as three step slots on an abstract
 * CalibrationContainer. A derived class assigns each slot through its protected setter, and
 * callers read them back through the public getters. Type always returns the shared
 * CalibrationTypeTotalStation.AutolockAutomatic instance.
 */
using System;
using Brimeto.Brasatec.Interfaces.Calibration;

namespace Brimeto.Brasatec.Interfaces.TotalStation.Calibration 
{
    /// <summary>
    /// This calibration automatic is used to compensate internal geometric errors 
    /// in the DNA's Autolock System.
    /// </summary>
    public abstract class AutolockCalibrationAutomatic : CalibrationContainer
    {
        #region Step defenition

        /// <summary>
        /// Only the first slot uses the general ICalibrationStep type. All three slots stay null
        /// until a derived class sets them.
        /// </summary>
        private ICalibrationStep _step1AimToTarget;
        private ICalibrationStepAutomatic _step2AutolockCalibration;
        private ICalibrationStepResult _step3Results;

        #endregion

        #region Calibration Result PropertiesSet/Get

        /// <summary>
        /// Get the CalibrationType.
        /// </summary>
        /// <see cref="CalibrationType"/>
        /// <see cref="CalibrationTypeTotalStation.AutolockAutomatic"/>
        public override CalibrationType Type
        {
            get
            {
                return CalibrationTypeTotalStation.AutolockAutomatic;
            }
        }

        public ICalibrationStep Step1AimToTarget
        {
            get { return _step1AimToTarget; }
            protected set { _step1AimToTarget = value; }
        }

        public ICalibrationStepAutomatic Step2AutolockCalibration
        {
            get { return _step2AutolockCalibration; }
            protected set { _step2AutolockCalibration = value; }
        }

        /// <summary>
        /// Exposes the result step as ICalibrationStepResult, a different kind from the automatic
        /// step in slot 2.
        /// </summary>
        public ICalibrationStepResult Step3Results
        {
            get { return _step3Results; }
            protected set { _step3Results = value; }
        }

        #endregion
    }
}
