using System.Collections.Generic;
using Brimeto.Brasatec.Interfaces.TotalStation.Targets;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Targets
{
    /// <summary>
    /// Default target that defines a prism target including the targets' size.
    /// </summary>
    public class DefaultPrismWithSizeTarget : DefaultPrismAdvancedTarget, IPrismWithSizeTarget
    {
        #region private fields

        private double _targetSize;

        #endregion

        #region constructor
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="supportedWorkingModes">List of supported WorkingMode.</param>
        /// <param name="initialWorkingMode">Initial WorkingMode.</param>
        /// <param name="targetSize">Target Size in unit of meter</param>
        public DefaultPrismWithSizeTarget(IEnumerable<WorkingMode> supportedWorkingModes,
            WorkingMode initialWorkingMode, double targetSize) : this
                (supportedWorkingModes, initialWorkingMode, targetSize, TargetType.PrismWithSize)

        {
        }

        internal DefaultPrismWithSizeTarget(IEnumerable<WorkingMode> supportedWorkingModes,
            WorkingMode initialWorkingMode, double targetSize, TargetType type) 
            : base(supportedWorkingModes, initialWorkingMode, type)
        {
            // Only the constructor enforces a non-negative size; zero is accepted.
            if (targetSize < 0.0)
                throw new System.ArgumentException("The size of the target must not be smaller than 0.0.", "targetSize");

            TargetSize = targetSize;
        }

        #endregion

        #region IPrismWithSizeTarget properties

        /// <summary>
        /// Size of the prism target in units of meter
        /// </summary>
        public double TargetSize
        {
            get
            {
                return _targetSize;
            }
            set
            {
                // The setter does not repeat the constructor's non-negative check, so a negative
                // size can be assigned later.
                _targetSize = value;
            }
        }
        #endregion

    }
}
