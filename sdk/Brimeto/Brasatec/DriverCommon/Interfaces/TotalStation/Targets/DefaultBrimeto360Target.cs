using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Brasatec.Interfaces.TotalStation.Targets;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Targets
{
    /// <summary>
    /// Default target class that defines a Brimeto 360 degree target.
    /// </summary>
    public class DefaultBrimeto360Target : DefaultPrismIdTarget, IBrimeto360Target
    {

        #region private fields
        
        /// <summary>
        /// Stored as the caller's array, so later changes to its elements change which modes are
        /// accepted.
        /// </summary>
        private readonly Brimeto360CheckIdMode[] _listSupportedCheckIdModes;
        private Brimeto360CheckIdMode _checkIdMode;
        
        #endregion

        #region constructor
        
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="supportedWorkingModes">List of supported WorkingMode.</param>
        /// <param name="initialWorkingMode">Initial WorkingMode.</param>
        /// <param name="supportedTargetIds">List of supported target IDs.</param>
        /// <param name="initialTargetId">Initial target ID.</param>
        /// <param name="supportedCheckIdModes">List of supported Brimeto360CheckIdMode.</param>
        /// <param name="initialCheckIdMode">Initial Brimeto360CheckIdMode.</param>
        public DefaultBrimeto360Target(IEnumerable<WorkingMode> supportedWorkingModes, WorkingMode initialWorkingMode, IEnumerable<int> supportedTargetIds, int initialTargetId, Brimeto360CheckIdMode[] supportedCheckIdModes, Brimeto360CheckIdMode initialCheckIdMode) : base(supportedWorkingModes, initialWorkingMode, supportedTargetIds, initialTargetId, TargetType.Brimeto360) 
        {
            // Runs after the base classes have validated the working mode and target ID. It must
            // come before CheckIdMode, whose setter reads this array.
            _listSupportedCheckIdModes = supportedCheckIdModes;
            CheckIdMode = initialCheckIdMode;
        }

        #endregion

        #region IBrimeto360Target properties
        /// <summary>
        /// This mode specifies which targets should be checked for their ID codes before the device 
        /// will lock on them.
        /// </summary>
        public Brimeto360CheckIdMode CheckIdMode
        {
            get
            {
                return _checkIdMode;
            }
            set
            {

                // Unsupported modes throw ArgumentException; an empty array makes construction
                // throw.
                if(!_listSupportedCheckIdModes.Contains(value))
                    throw new ArgumentException("Value is not in list of supported check target ID modes.", "value");

                _checkIdMode = value;
            }
        }
        #endregion

        #region IBrimeto360Target methods

        /// <summary>
        /// Lists the supported Brimeto360CheckIdMode
        /// </summary>
        /// <returns>List of supported Brimeto360CheckIdMode.</returns>
        public IEnumerable<Brimeto360CheckIdMode> ListSupportedCheckIdModes()
        {
            // Returns the array itself, so a caller that casts it back can modify the accepted
            // modes.
            return _listSupportedCheckIdModes;
        }
        #endregion
    }
}
