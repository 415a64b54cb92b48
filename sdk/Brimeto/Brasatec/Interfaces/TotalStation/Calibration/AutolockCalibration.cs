/*
 * Describes the Autolock calibration as six step slots on an abstract CalibrationContainer. A
 * derived class fills each slot through its protected setter, and callers read the steps back
 * through the public getters. Type always hands back the shared
 * CalibrationTypeTotalStation.Autolock instance, which ties this container to that calibration
 * type.
 */
using System;
using Brimeto.Brasatec.Interfaces.Calibration;

namespace Brimeto.Brasatec.Interfaces.TotalStation.Calibration 
{
    /// <summary>
    /// This calibration is used to compensate internal geometric errors 
    /// in the DNA's Autolock System.
    /// </summary>
    public abstract class AutolockCalibration : CalibrationContainer
    {
        #region Step defenition

        /// <summary>
        /// Steps 1 and 4 use the general ICalibrationStep rather than a manual or automatic kind.
        /// Every slot stays null until a derived class assigns it.
        /// </summary>
        private ICalibrationStep _step1AimToTarget;
        private ICalibrationStepAutomatic _step2MeasureOnFace1;
        private ICalibrationStepAutomatic _step3ChangeFace;
        private ICalibrationStep _step4AimToTarget;
        private ICalibrationStepAutomatic _step5MeasureOnFace2;
        private ICalibrationStepResult _step6Results;

        #endregion

        #region Calibration Result PropertiesSet/Get

        /// <summary>
        /// Get the CalibrationType.
        /// </summary>
        /// <see cref="CalibrationType"/>
        /// <see cref="CalibrationTypeTotalStation.Autolock"/>
        public override CalibrationType Type
        {
            get
            {
                // Returns a static readonly field, so every instance reports the same object
                // whatever steps are set.
                return CalibrationTypeTotalStation.Autolock;
            }
        }

        public ICalibrationStep Step1AimToTarget
        {
            get { return _step1AimToTarget; }
            protected set { _step1AimToTarget = value; }
        }

        public ICalibrationStepAutomatic Step2MeasureOnFace1
        {
            get { return _step2MeasureOnFace1; }
            protected set { _step2MeasureOnFace1 = value; }
        }

        public ICalibrationStepAutomatic Step3ChangeFace
        {
            get { return _step3ChangeFace; }
            protected set { _step3ChangeFace = value; }
        }

        public ICalibrationStep Step4AimToTarget
        {
            get { return _step4AimToTarget; }
            protected set { _step4AimToTarget = value; }
        }

        public ICalibrationStepAutomatic Step5MeasureOnFace2
        {
            get { return _step5MeasureOnFace2; }
            protected set { _step5MeasureOnFace2 = value; }
        }

        /// <summary>
        /// The results slot is typed ICalibrationStepResult, unlike the other step slots.
        /// </summary>
        public ICalibrationStepResult Step6Results
        {
            get { return _step6Results; }
            protected set { _step6Results = value; }
        }


        #endregion
    }
}
