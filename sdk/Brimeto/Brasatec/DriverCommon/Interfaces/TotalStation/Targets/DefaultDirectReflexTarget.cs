using Brimeto.Brasatec.Interfaces.TotalStation.Targets;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Targets
{
    /// <summary>
    /// Default target class that defines a reflectorless target.
    /// </summary>
    public class DefaultDirectReflexTarget : DefaultTargetBase, IDirectReflexTarget
    {

        #region private fields
        
        private bool _useLaserPointer;
        private bool _isLaserSupported;

        #endregion

        #region constructor
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="isLaserSupported">If the target supports laser</param>
        public DefaultDirectReflexTarget(bool isLaserSupported)
            : this(TargetType.Reflectorless, isLaserSupported)
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public DefaultDirectReflexTarget() : this(TargetType.Reflectorless)
        {
        }
        
        /// <summary>
        /// Type-only construction assumes laser support, which derived reflectorless targets rely
        /// on.
        /// </summary>
        internal DefaultDirectReflexTarget(TargetType type) : this(type, true)
        {
        }
        
        /// <summary>
        /// All constructors end here, so the target type is fixed before IsLaserSupported is set.
        /// </summary>
        internal DefaultDirectReflexTarget(TargetType type, bool isLaserSupported)
            : base(type)
        {
            IsLaserSupported = isLaserSupported;
        }
        

        #endregion

        #region IDirectReflexTarget properties
        
        /// <summary>
        /// Switches laser pointer on/off.
        /// </summary>
        public bool UseLaserPointer
        {
            // Plain flag with no check against IsLaserSupported, so it can be true even when the
            // laser is unsupported.
            get { return _useLaserPointer; }
            set { _useLaserPointer = value; }
        }
        
        /// <summary>
        /// Flags whether the laser pointer function is supported. If a device does not have a built 
        /// in red laser light which is used as a pointing device. Then even the device reports a 
        /// measurement configuration with a direct distance target type and that pointer feature is 
        /// not supported. In such a case this flag is set to false and the device also does not 
        /// return this target type in a measurement configuration description. 
        /// </summary>
        public bool IsLaserSupported
        {
            // Publicly settable even though it is normally fixed at construction; nothing else in
            // this class reacts when it changes.
            get { return _isLaserSupported; }
            set { _isLaserSupported = value; }
        }

        #endregion
    }
}
