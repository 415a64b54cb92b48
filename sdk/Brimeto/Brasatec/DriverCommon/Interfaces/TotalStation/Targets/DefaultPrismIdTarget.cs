using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Brasatec.Interfaces.TotalStation.Targets;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Targets
{
    /// <summary>
    /// Default target that defines a ID prism target.
    /// </summary>
    public class DefaultPrismIdTarget : DefaultPrismAdvancedTarget, IPrismIdTarget
    { 
        
        #region private fields
        
        private readonly IEnumerable<int> _listSupportedTargetIds;
        private int _targetId;
        
        #endregion

        #region constructor 
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="supportedWorkingModes">List of supported WorkingMode.</param>
        /// <param name="initialWorkingMode">Initial WorkingMode.</param>
        /// <param name="supportedTargetIds">List of supported target IDs.</param>
        /// <param name="initialTargetId">Initial target ID.</param>

        public DefaultPrismIdTarget(IEnumerable<WorkingMode> supportedWorkingModes, WorkingMode initialWorkingMode,
                                    IEnumerable<int> supportedTargetIds, int initialTargetId)
            : this(supportedWorkingModes, initialWorkingMode, supportedTargetIds, initialTargetId, TargetType.IdTarget)
        {
        }

        /// <summary>
        /// Runs after the base constructor, so the working mode has already been validated before
        /// the ID list is set.
        /// </summary>
        internal DefaultPrismIdTarget(IEnumerable<WorkingMode> supportedWorkingModes,
                                    WorkingMode initialWorkingMode,
                                    IEnumerable<int> supportedTargetIds,
                                    int initialTargetId, TargetType type)
            : base(supportedWorkingModes, initialWorkingMode, type)
        {
            // Set before TargetId, whose setter checks against this list. The ID range comes from
            // the supplied list, not from this class.
            _listSupportedTargetIds = supportedTargetIds;
            TargetId = initialTargetId;
        }

        #endregion

        #region IPrismIdTarget properties

        /// <summary>
        /// The target ID code (1-99) must be unique in the project. 
        /// It is used to identify the right target at the beginning of each measurement.
        /// </summary>
        public int TargetId
        {
            get { return _targetId; }
            set
            {
                // IDs not in the supplied list throw ArgumentException; an empty list makes
                // construction throw.
                if (!_listSupportedTargetIds.Contains(value))
                    throw new ArgumentException("Value is not in list of supported target ID's.", "value");

                _targetId = value;
            }
        }
        #endregion

        #region IPrismIdTarget methods

        /// <summary>
        /// Lists the supported target ID's
        /// </summary>
        public IEnumerable<int> ListSupportedTargetIds()
        {
            return _listSupportedTargetIds;
        }
        #endregion
    }
}
