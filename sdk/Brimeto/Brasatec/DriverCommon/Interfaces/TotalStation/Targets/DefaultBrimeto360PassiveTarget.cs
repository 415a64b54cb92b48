using System.Collections.Generic;
using Brimeto.Brasatec.Interfaces.TotalStation.Targets;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Targets
{
    /// <summary>
    /// Default target class that defines a 360 degree passive target.
    /// </summary>
    public class DefaultBrimeto360PassiveTarget : DefaultPrismAdvancedTarget, IBrimeto360PassiveTarget
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="supportedWorkingModes">List of supported WorkingMode.</param>
        /// <param name="initialWorkingMode">Initial WorkingMode.</param>
        public DefaultBrimeto360PassiveTarget(IEnumerable<WorkingMode> supportedWorkingModes, WorkingMode initialWorkingMode)
            : base(supportedWorkingModes, initialWorkingMode, TargetType.Brimeto360Passive)
        {
        }
        
    }
}
