using System.Collections;
using System.Collections.Generic;
using Brimeto.Brasatec.Interfaces.TotalStation.Targets;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Targets
{
    /// <summary>
    /// Default Brimeto MultiTrack passive target implementation.
    /// </summary>
    public class DefaultBrimetoMultiTrackPassiveTarget : DefaultPrismAdvancedTarget, IBrimetoMultiTrackPassiveTarget
    {
        /// <summary>
        /// Constructs an instance of <see cref="DefaultBrimetoMultiTrackPassiveTarget"/>.
        /// </summary>
        /// <param name="supportedWorkingModes">List of supported working modes.</param>
        /// <param name="initialWorkingMode">Initial working mode.</param>
        public DefaultBrimetoMultiTrackPassiveTarget(IEnumerable<WorkingMode> supportedWorkingModes, WorkingMode initialWorkingMode)
            : base(supportedWorkingModes, initialWorkingMode, TargetType.BrimetoMultiTrackPassive)
        {
        }
    }
}
