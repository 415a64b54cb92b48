using System;
using Brimeto.Brasatec.Interfaces.Calibration;

namespace Brimeto.Brasatec.Interfaces.TotalStation.Calibration 
{
    /// <summary>
    /// This calibration is used to perform an auto focus calibration 
    /// to determine the systematic error in the DNA's autofocus system. 
    /// </summary>
    public abstract class AutoFocusCalibration : CalibrationContainer
    {
        #region Step defenition
        
        /// <summary>
        /// The fields hold the seven steps in the order the numbers give: focus and measure in face
        /// 1, change face, focus and measure in face 2, then result and apply.
        /// </summary>
        private ICalibrationStepManual _step1AdjustFocus;
        private ICalibrationStepAutomatic _step2MeasureOnFace1;
        private ICalibrationStepAutomatic _step3ChangeFace;
        private ICalibrationStepManual _step4AdjustFocus;
        private ICalibrationStepAutomatic _step5MeasureOnFace2;
        /// <summary>
        /// The result step comes after both face measurements and before the apply step.
        /// </summary>
        private ICalibrationStepResult _step6Result;
        private ICalibrationStepAutomatic _step7ApplyResults;

        #endregion

        #region Calibration Result PropertiesSet/Get

        /// <summary>
        /// Get the CalibrationType.
        /// </summary>
        /// <see cref="CalibrationType"/>
        /// <see cref="CalibrationTypeTotalStation.AutoFocus"/>
        public override CalibrationType Type
        {
            get
            {
                // Returns the shared static instance, so type checks can compare by reference
                // against the catalogue entry.
                return CalibrationTypeTotalStation.AutoFocus;
            }
        }

        /// <summary>
        /// Step of the autofocus calibration
        /// </summary>
        public ICalibrationStepManual Step1AdjustFocus
        {
            get { return _step1AdjustFocus; }
            // Only derived classes assign steps, so every step stays null until a subclass sets
            // it.
            protected set { _step1AdjustFocus = value; }
        }
        
        /// <summary>
        /// Step of the autofocus calibration
        /// </summary>
        public ICalibrationStepAutomatic Step2MeasureOnFace1
        {
            get { return _step2MeasureOnFace1; }
            protected set { _step2MeasureOnFace1 = value; }
        }

        /// <summary>
        /// Step of the autofocus calibration
        /// </summary>
        public ICalibrationStepAutomatic Step3ChangeFace
        {
            get { return _step3ChangeFace; }
            protected set { _step3ChangeFace = value; }
        }

        /// <summary>
        /// Step of the autofocus calibration
        /// </summary>
        public ICalibrationStepManual Step4AdjustFocus
        {
            get { return _step4AdjustFocus; }
            protected set { _step4AdjustFocus = value; }
        }

        /// <summary>
        /// Step of the autofocus calibration
        /// </summary>
        public ICalibrationStepAutomatic Step5MeasureOnFace2
        {
            get { return _step5MeasureOnFace2; }
            protected set { _step5MeasureOnFace2 = value; }
        }

        /// <summary>
        /// Result step of the autofocus calibration
        /// </summary>
        public ICalibrationStepResult Step6Result
        {
            get { return _step6Result; }
            protected set { _step6Result = value; }
        }

        /// <summary>
        /// Step of the autofocus calibration
        /// </summary>
        public ICalibrationStepAutomatic Step7ApplyResults
        {
            get { return _step7ApplyResults; }
            // Applying comes last, after the result step has been produced.
            protected set { _step7ApplyResults = value; }
        }

        #endregion
    }
}
