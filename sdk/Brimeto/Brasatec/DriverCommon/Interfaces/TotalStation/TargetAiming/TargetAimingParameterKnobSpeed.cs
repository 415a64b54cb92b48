using System;
using Brimeto.Brasatec.Interfaces.TotalStation.TargetAiming;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.TargetAiming
{
    /// <summary>
    /// Target aiming parameter for setting the knob speed.
    /// </summary>
    public class TargetAimingParameterKnobSpeed : ITargetAimingParameterKnobSpeed
    {
        /// <summary>
        /// Constructs an instance of <see cref="TargetAimingParameterKnobSpeed"/>.
        /// </summary>
        /// <param name="knobSpeedMode">Knob speed mode.</param>
        public TargetAimingParameterKnobSpeed(KnobSpeedMode knobSpeedMode)
        {
            // This goes through the property, which does no validation.
            KnobSpeed = knobSpeedMode;
        }

        /// <summary>
        /// See <see cref="ITargetAimingParameterKnobSpeed.KnobSpeed"/>.
        /// </summary>
        public KnobSpeedMode KnobSpeed
        {
            get
            {
                return mKnobSpeedMode;
            }
            set
            {
                // There is no range check. Any KnobSpeedMode value is stored, including values not
                // defined in the enum.
                mKnobSpeedMode = value;
            }
        }

        /// <summary>
        /// Knob speed mode.
        /// </summary>
        private KnobSpeedMode mKnobSpeedMode;

        /// <summary>
        /// See <see cref="ITargetAimingParameter.Type"/>.
        /// </summary>
        public TargetAimingParameterType Type
        {
            // The type is fixed, so consumers can dispatch on Type without a type test.
            get { return TargetAimingParameterType.KnobSpeed; }
        }
    }
}
