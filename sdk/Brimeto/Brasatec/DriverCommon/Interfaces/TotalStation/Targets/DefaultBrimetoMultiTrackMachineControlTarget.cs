using System.Collections.Generic;
using Brimeto.Brasatec.Interfaces.TotalStation.Targets;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Targets
{
    /// <summary>
    /// Default Brimeto MultiTrack MachineControl target.
    /// </summary>
    public class DefaultBrimetoMultiTrackMachineControlTarget : DefaultPrismIdTarget, IBrimetoMultiTrackMachineControlTarget
    {
        /// <summary>
        /// Constructs an instance of <see cref="DefaultBrimetoMultiTrackMachineControlTarget"/> with the given parameters.
        /// </summary>
        /// <param name="supportedWorkingModes">List of supported working modes.</param>
        /// <param name="initialWorkingMode">Initial working mode.</param>
        /// <param name="supportedTargetIds">List of supported target IDs.</param>
        /// <param name="initialTargetId">Initial target ID.</param>
        public DefaultBrimetoMultiTrackMachineControlTarget(IEnumerable<WorkingMode> supportedWorkingModes, WorkingMode initialWorkingMode, IEnumerable<int> supportedTargetIds, int initialTargetId)
            : base(supportedWorkingModes, initialWorkingMode, supportedTargetIds, initialTargetId, TargetType.BrimetoMultiTrackMachineControl)
        {
        }
    }
}
