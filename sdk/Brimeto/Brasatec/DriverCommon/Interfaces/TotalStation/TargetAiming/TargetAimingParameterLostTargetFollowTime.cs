using System;
using Brimeto.Brasatec.Interfaces.TotalStation.TargetAiming;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.TargetAiming
{
    /// <summary>
    /// Target aiming parameter that defines for how long the instrument continues the follow (ATR) mode after the target disappeared.
    /// </summary>
    public class TargetAimingParameterLostTargetFollowTime 
        : ITargetAimingParameterLostTargetFollowTime
    {
        /// <summary>
        /// Constructs an instance of <see cref="TargetAimingParameterLostTargetFollowTime"/>.
        /// </summary>
        /// <param name="lostTargetFollowTime">Lost target follow time in seconds.</param>
        public TargetAimingParameterLostTargetFollowTime(double lostTargetFollowTime)
        {
            mLostTargetFollowTime = lostTargetFollowTime;
        }

        /// <summary>
        /// Constructs an instance of <see cref="TargetAimingParameterLostTargetFollowTime"/>.
        /// </summary>
        /// <param name="lostTargetFollowTimeMinimum">Lost target follow time minimum in seconds.</param>
        /// <param name="lostTargetFollowTimeMaximum">Lost target follow time maximum in seconds.</param>
        public TargetAimingParameterLostTargetFollowTime(double lostTargetFollowTimeMinimum, double lostTargetFollowTimeMaximum) 
        {
            // Both bounds must be set before the value, because the setter checks against them.
            LostTargetFollowTimeMinimum = lostTargetFollowTimeMinimum;
            LostTargetFollowTimeMaximum = lostTargetFollowTimeMaximum;
            // The value starts at the minimum. If minimum is greater than maximum, this assignment
            // throws ArgumentOutOfRangeException.
            LostTargetFollowTime = lostTargetFollowTimeMinimum;
        }

        /// <summary>
        /// See <see cref="ITargetAimingParameterLostTargetFollowTime.LostTargetFollowTime" />.
        /// </summary>
        public double LostTargetFollowTime
        {
            get { return mLostTargetFollowTime; }
            set
            {
                // The maximum is checked before the minimum. For example, with bounds 1 and 10, 12
                // throws, 0.5 throws and 5 is stored.
                if (value > LostTargetFollowTimeMaximum) { throw new ArgumentOutOfRangeException("value", string.Format("Value ({0} s) must not be bigger than LostTargetFollowTimeMaximum maximum ({1} s).", value, LostTargetFollowTimeMaximum)); }
                if (value < LostTargetFollowTimeMinimum) { throw new ArgumentOutOfRangeException("value", string.Format("Value ({0} s) must not be smaller than LostTargetFollowTimeMinimum minimum ({1} s).", value, LostTargetFollowTimeMinimum)); }
                mLostTargetFollowTime = value;
            }
        }

        /// <summary>
        /// This parameter specifies the lower bound of the time. Set using constructor only!
        /// </summary>
        public double LostTargetFollowTimeMinimum { get; private set; }

        /// <summary>
        /// This parameter specifies the upper bound of the time. Set using constructor only!
        /// </summary>
        public double LostTargetFollowTimeMaximum { get; private set; }

        /// <summary>
        /// Lost target follow time.
        /// </summary>
        private double mLostTargetFollowTime;

        /// <summary>
        /// See <see cref="ITargetAimingParameter.Type"/>.
        /// </summary>
        public TargetAimingParameterType Type
        {
            // The type is fixed, so consumers can dispatch on Type without a type test.
            get { return TargetAimingParameterType.LostTargetFollowTime; }
        }
    }
}
