using Brimeto.Brasatec.Interfaces.TotalStation.Targets;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Targets
{
    /// <summary>
    /// Default target class that defines a prism target with long range.
    /// </summary>
    public class DefaultPrismLongRangeTarget : DefaultPrismTarget, IPrismLongRangeTarget
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public DefaultPrismLongRangeTarget() : base(TargetType.PrismLongRange)
        {
        }
    }
}
