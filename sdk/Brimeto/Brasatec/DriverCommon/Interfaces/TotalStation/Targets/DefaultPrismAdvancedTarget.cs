using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Brasatec.Interfaces.TotalStation.Targets;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Targets
{
    /// <summary>
    /// Default target class that defines a prism target defines a prism target which is managed by 
    /// the device. It adds the possibility to set a WorkingMode and grants access to the target's 
    /// state.
    /// </summary>
    public class DefaultPrismAdvancedTarget : DefaultPrismTarget, IPrismAdvancedTarget
    {
        
        #region private fields
        
        private readonly IEnumerable<WorkingMode> _listSupportedWorkingModes;
        private WorkingMode _workingMode;
        private TargetState _targetState;
        #endregion

        #region constructor
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="supportedWorkingModes">List of supported WorkingMode.</param>
        /// <param name="initialWorkingMode">Initial WorkingMode.</param>
        public DefaultPrismAdvancedTarget(IEnumerable<WorkingMode> supportedWorkingModes, WorkingMode initialWorkingMode)
            : this(supportedWorkingModes, initialWorkingMode, TargetType.PrismAdvanced) 
        {
            // Repeats what the internal constructor already set; the state starts as Normal either
            // way.
            State = TargetState.Normal;
        }

        internal DefaultPrismAdvancedTarget(IEnumerable<WorkingMode> supportedWorkingModes, WorkingMode initialWorkingMode, TargetType type)
            : base(type)
        {
            State = TargetState.Normal;
            // Must be assigned before WorkingMode, because the setter checks against this list;
            // otherwise the check reads null.
            _listSupportedWorkingModes = supportedWorkingModes; 
            WorkingMode = initialWorkingMode;
        }

        #endregion

        #region IPrismAdvancedTarget properties
        /// <summary>
        /// Working mode of the prism. This will apply when the target is configured with the device.
        /// </summary>
        public WorkingMode WorkingMode
        {
            get { 
                return _workingMode; 
            }
            set { 
                // Unsupported modes throw ArgumentException, and an empty supported list makes
                // construction throw.
                if (!_listSupportedWorkingModes.Contains(value))
                    throw new ArgumentException("Value is not in list of supported working modes.", "value");

                _workingMode = value; 
            }
        }

        /// <summary>
        /// Reports whether the target is in Normal or LongRange state.
        /// </summary>
        public TargetState State
        {
            get { return _targetState; }
            private set { _targetState = value; }
        }
        #endregion

        #region IPrismAdvancedTarget methods
        /// <summary>
        /// List supported WorkingMode.
        /// </summary>
        /// <returns>List of WorkingMode.</returns>
        public IEnumerable<WorkingMode> ListSupportedWorkingModes()
        {
            return _listSupportedWorkingModes;
        }

        /// <summary>
        /// Sets the state of the prism.
        /// </summary>
        public virtual void SetState(TargetState state)
        {
            // Virtual, so derived targets can hook state changes; State has no other writer.
            State = state;
        }

        /// <summary>
        /// Determines if given workingmode is supported from the prism. 
        /// </summary>
        /// <param name="workingMode">WorkingMode</param>
        public bool IsSupported(WorkingMode workingMode)
        {
            // Same membership test the WorkingMode setter uses, so true here means assigning the
            // mode will not throw.
            return ListSupportedWorkingModes().Contains(workingMode);
        }
        #endregion

    }
}
