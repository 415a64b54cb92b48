using System;
using Brimeto.Brasatec.Interfaces.Calibration;

namespace Brimeto.Brasatec.Interfaces.TotalStation.Calibration 
{
    /// <summary>
    /// This calibration is used to calibrate an instrument on its 
    /// collimation error and the trunnion axis error.
    /// </summary>
    public abstract class CollimationAndTrunnionAxisErrorCalibration : CalibrationContainer
    {
        #region Step defenition

        /// <summary>
        /// Two rounds of measure loop then result, joined by the manual step 3 that moves on to the
        /// next calibration.
        /// </summary>
        private ICalibrationStepManual _step1MeasureLoop;
        private ICalibrationStepResult _step2Results;
        /// <summary>
        /// Sits between the two result steps, so the first result is produced before the second
        /// loop starts.
        /// </summary>
        private ICalibrationStepManual _step3NextCalibration;
        private ICalibrationStepManual _step4MeasureLoop;
        private ICalibrationStepResult _step5Results;

        #endregion

        #region Calibration Result PropertiesSet/Get

        /// <summary>
        /// Get the CalibrationType.
        /// </summary>
        /// <see cref="CalibrationType"/>
        /// <see cref="CalibrationTypeTotalStation.CollimationAndTrunnionAxisError"/>
        public override CalibrationType Type
        {
            get
            {
                // Returns the combined type, not CollimationError or TrunnionAxisError on their
                // own.
                return CalibrationTypeTotalStation.CollimationAndTrunnionAxisError;
            }
        }

        /// <summary>
        /// Step of the CollimationAndTrunnionAxisError calibration
        /// </summary>
        public ICalibrationStepManual Step1MeasureLoop
        {
            get { return _step1MeasureLoop; }
            // Only derived classes assign the steps; each getter returns null until it is set.
            protected set { _step1MeasureLoop = value; }
        }

        /// <summary>
        /// Result step of the CollimationAndTrunnionAxisError calibration
        /// </summary>
        public ICalibrationStepResult Step2Results
        {
            get { return _step2Results; }
            protected set { _step2Results = value; }
        }

        /// <summary>
        /// Step of the CollimationAndTrunnionAxisError calibration
        /// </summary>
        public ICalibrationStepManual Step3NextCalibration
        {
            get { return _step3NextCalibration; }
            protected set { _step3NextCalibration = value; }
        }

        /// <summary>
        /// Step of the CollimationAndTrunnionAxisError calibration
        /// </summary>
        public ICalibrationStepManual Step4MeasureLoop
        {
            get { return _step4MeasureLoop; }
            protected set { _step4MeasureLoop = value; }
        }

        /// <summary>
        /// Result step of the CollimationAndTrunnionAxisError calibration
        /// </summary>
        public ICalibrationStepResult Step5Results
        {
            get { return _step5Results; }
            protected set { _step5Results = value; }
        }

        #endregion
    }
}
