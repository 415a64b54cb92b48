using Brimeto.Brasatec.Interfaces.TotalStation.Targets;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Targets
{
    /// <summary>
    /// Default target class that defines a prism Finelock Long Range target.
    /// </summary>
    public class DefaultPrismFinelockLongRangeTarget: DefaultPrismTarget, IPrismFinelockLongRangeTarget
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public DefaultPrismFinelockLongRangeTarget() : base(TargetType.PrismFinelockLongRange)
        {
        }
    }
}
