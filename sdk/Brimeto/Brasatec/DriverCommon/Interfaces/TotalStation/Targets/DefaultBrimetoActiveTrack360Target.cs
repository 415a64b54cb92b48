using System.Collections.Generic;
using Brimeto.Brasatec.Interfaces.TotalStation.Targets;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Targets
{
    /// <summary>
    /// Default Brimeto Active Track 360 target implementation.
    /// </summary>
    public class DefaultBrimetoActiveTrack360Target : DefaultPrismIdTarget, IBrimetoActiveTrack360Target
    {
        /// <summary>
        /// Constructs an instance of <see cref="DefaultBrimetoActiveTrack360Target"/> with the given parameters.
        /// </summary>
        /// <param name="supportedWorkingModes">List of supported working modes.</param>
        /// <param name="initialWorkingMode">Initial working mode.</param>
        /// <param name="supportedTargetIds">List of supported target IDs.</param>
        /// <param name="initialTargetId">Initial target ID.</param>
        public DefaultBrimetoActiveTrack360Target(IEnumerable<WorkingMode> supportedWorkingModes, WorkingMode initialWorkingMode, IEnumerable<int> supportedTargetIds, int initialTargetId)
            : base(supportedWorkingModes, initialWorkingMode, supportedTargetIds, initialTargetId, TargetType.BrimetoActiveTrack360)
        {
        }
    }
}
