using Brimeto.Brasatec.Interfaces.TotalStation.Targets;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Targets
{
    /// <summary>
    /// Default target class that defines a prism Finelock target.
    /// </summary>
    public class DefaultPrismFinelockTarget: DefaultPrismTarget, IPrismFinelockTarget
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public DefaultPrismFinelockTarget() : base(TargetType.PrismFinelock)
        {
        }
    }
}
