using Brimeto.Brasatec.Interfaces.TotalStation.Targets;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Targets
{
    /// <summary>
    /// Default target that defines a classic Channel1 target. User has to manage the targets by 
    /// its own, no interaction with device. Can be used when there is no need to interact with the 
    /// device about prisms.
    /// </summary>
    public class DefaultPrismTarget :  DefaultTargetBase, IPrismTarget
   {
        /// <summary>
        /// Constructor.
        /// </summary>
        public DefaultPrismTarget() : base(TargetType.Prism)
        {
        }

        /// <summary>
        /// Lets derived prism kinds pass their own TargetType while sharing this class.
        /// </summary>
        internal DefaultPrismTarget(TargetType type) : base(type)
        {
        }
    }
}
