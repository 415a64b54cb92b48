using System;
using Brimeto.Brasatec.Interfaces.Calibration;

namespace Brimeto.Brasatec.Interfaces.TotalStation.Calibration 
{
    /// <summary>
    /// This calibration automatic is used to perform an automatic 
    /// field calibration of the instrument.
    /// </summary>
    public abstract class FieldCalibrationAutomatic : CalibrationContainer
    {
        #region Step defenition

        /// <summary>
        /// A single automatic step; it has no result step of its own.
        /// </summary>
        private ICalibrationStepAutomatic _step1FieldCalibration;

        #endregion

        #region Calibration Result PropertiesSet/Get

        /// <summary>
        /// Get the CalibrationType.
        /// </summary>
        /// <see cref="CalibrationType"/>
        /// <see cref="CalibrationTypeTotalStation.FieldCalibrationAutomatic"/>
        public override CalibrationType Type
        {
            get
            {
                // The catalogue entry shares its name with this class.
                return CalibrationTypeTotalStation.FieldCalibrationAutomatic;
            }
        }

        public ICalibrationStepAutomatic Step1FieldCalibration
        {
            get { return _step1FieldCalibration; }
            // Null until a derived class assigns it.
            protected set { _step1FieldCalibration = value; }
        }

        #endregion
    }
}
