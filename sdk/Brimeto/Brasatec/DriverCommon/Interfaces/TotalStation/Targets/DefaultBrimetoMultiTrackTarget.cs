using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Brasatec.Interfaces.TotalStation.Targets;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Targets
{
    /// <summary>
    /// Default Brimeto MultiTrack target implementation.
    /// </summary>
    public class DefaultBrimetoMultiTrackTarget : DefaultPrismIdTarget, IBrimetoMultiTrackTarget
    {
        /// <summary>
        /// Constructs an instance of <see cref="DefaultBrimetoMultiTrackTarget"/> with the given parameters.
        /// </summary>
        /// <param name="supportedWorkingModes">List of supported working modes.</param>
        /// <param name="initialWorkingMode">Initial working mode.</param>
        /// <param name="supportedTargetIds">List of supported target IDs.</param>
        /// <param name="initialTargetId">Initial target ID.</param>
        /// <param name="supportedCheckIdModes">List of supported check ID modes.</param>
        /// <param name="initialCheckIdMode">Initial check ID mode.</param>
        public DefaultBrimetoMultiTrackTarget(IEnumerable<WorkingMode> supportedWorkingModes,
            WorkingMode initialWorkingMode, IEnumerable<int> supportedTargetIds, int initialTargetId,
            IEnumerable<BrimetoMultiTrackCheckIdMode> supportedCheckIdModes,
            BrimetoMultiTrackCheckIdMode initialCheckIdMode)
            : base(supportedWorkingModes, initialWorkingMode, supportedTargetIds, initialTargetId, TargetType.BrimetoMultiTrack)
        {
            // This must be assigned before CheckIdMode is set on the next line, because the setter
            // checks the value against this sequence.
            this.supportedCheckIdModes = supportedCheckIdModes;
            // The initial mode goes through the validating setter. If it is not in the supported
            // list, the constructor throws ArgumentException. With an empty list, construction
            // always fails.
            CheckIdMode = initialCheckIdMode;
        }

        /// <summary>
        /// Sets or gets the current check ID mode. See <see cref="ListSupportedCheckIdModes"/> for modes
        /// that are supported by this target.
        /// </summary>
        public BrimetoMultiTrackCheckIdMode CheckIdMode
        {
            get
            {
                return mCheckIdMode;
            }
            set
            {
                // The supported sequence is enumerated again on every set. A lazily evaluated
                // sequence is re-run each time, and a null sequence makes Contains throw.
                if (!supportedCheckIdModes.Contains(value))
                {
                    throw new ArgumentException("Value is not in list of supported check target ID modes.", "value");
                }

                mCheckIdMode = value;
            }
        }

        /// <summary>
        /// Returns the list of supported check ID modes.
        /// </summary>
        /// <returns>List of supported check ID modes.</returns>
        public IEnumerable<BrimetoMultiTrackCheckIdMode> ListSupportedCheckIdModes()
        {
            // This returns the same sequence that was passed to the constructor, so callers see
            // whatever that sequence yields.
            return supportedCheckIdModes;
        }

        /// <summary>
        /// List of supported check ID modes.
        /// </summary>
        private readonly IEnumerable<BrimetoMultiTrackCheckIdMode> supportedCheckIdModes;

        /// <summary>
        /// Current check ID mode.
        /// </summary>
        private BrimetoMultiTrackCheckIdMode mCheckIdMode;
    }
}
