/*
 * Abstract root of the target classes: it holds a target's TargetType, which derived constructors
 * pass up through their chain (for example a cateye sticker passes TargetType.CateyeSticker) and
 * which cannot be changed afterwards.
 */
using Brimeto.Brasatec.Interfaces.TotalStation.Targets;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Targets
{
    /// <summary>
    /// Base clas for default target.
    /// </summary>
    public abstract class DefaultTargetBase : ITarget
    {

        #region private fields
        private TargetType _targetType;
        
        #endregion

        #region constructor
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="type">TargetType</param>
        protected DefaultTargetBase(TargetType type)
        {
            // The constructor is the only caller of the private setter below.
            TargetType = type;
        }
        #endregion

        #region ITarget properties

        /// <summary>
        /// A target's type.
        /// </summary>
        public TargetType TargetType
        {
            get
            {
                return _targetType;
            }
            // Private, so subclasses and callers can read the type but never reassign it.
            private set
            {
                _targetType = value;
            }
        }
        #endregion
    }
}
