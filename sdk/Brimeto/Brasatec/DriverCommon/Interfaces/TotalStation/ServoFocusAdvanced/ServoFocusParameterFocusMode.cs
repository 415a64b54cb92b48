using Brimeto.Brasatec.Interfaces.TotalStation.ServoFocusAdvanced;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.ServoFocusAdvanced
{
    /// <summary>
    /// Servo advanced parameter for setting the focus mode.
    /// </summary>
    public class ServoFocusParameterFocusMode : IServoFocusAdvancedParameterFocusMode
    {
        /// <summary>
        /// Constructs an instance of <see cref="ServoFocusParameterFocusMode"/>.
        /// </summary>
        /// <param name="focusMode">Focus mode to set.</param>
        public ServoFocusParameterFocusMode(FocusMode focusMode)
        {
            // This writes the field directly. Like the setter, it does no validation.
            mFocusMode = focusMode;
        }

        /// <summary>
        /// See <see cref="IServoFocusAdvancedParameterFocusMode.Mode"/>.
        /// </summary>
        public virtual FocusMode Mode
        {
            get
            {
                return mFocusMode;
            }
            set
            {
                // Any FocusMode value is accepted, including values not defined in the enum.
                mFocusMode = value;
            }
        }

        /// <summary>
        /// Focus mode to set.
        /// </summary>
        private FocusMode mFocusMode;

        /// <summary>
        /// See <see cref="IServoFocusAdvancedParameter.Type"/>.
        /// </summary>
        public ServoFocusParameterType Type
        {
            // The type is fixed, so consumers can dispatch on Type without a type test.
            get { return ServoFocusParameterType.FocusMode; }
        }
    }
}
