using System;
using Brimeto.Brasatec.Interfaces.TotalStation.ServoFocusAdvanced;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.ServoFocusAdvanced
{
    /// <summary>
    /// Position steps constraint for servo focus.
    /// </summary>
    public class ServoFocusPositionSteps : 
        IServoFocusAdvancedParameterPositionSteps
    {
        /// <summary>
        /// Constructs an instance of <see cref="ServoFocusPositionSteps"/>.
        /// </summary>
        /// <param name="positionSteps">Focus parameter position steps.</param>
        /// <param name="min">Minimum possible position steps.</param>
        /// <param name="max">Maximum possible position steps.</param>
        public ServoFocusPositionSteps(int positionSteps, int min, int max)
        {
            MinimumPositionSteps = min;
            MaximumPositionSteps = max;
            // This writes the field directly and bypasses the range check in the setter. An
            // initial value outside min and max is kept until the next set.
            mPositionSteps = positionSteps;
        }

        /// <summary>
        /// See <see cref="IServoFocusAdvancedParameter.Type"/>.
        /// </summary>
        public ServoFocusParameterType Type
        {
            // The type is fixed, so consumers can dispatch on Type without a type test.
            get { return ServoFocusParameterType.PositionSteps; }
        }

        /// <summary>
        /// See <see cref="IServoFocusAdvancedParameterPositionSteps.PositionSteps"/>.
        /// </summary>
        public virtual int PositionSteps
        {
            get
            {
                return mPositionSteps;
            }
            set
            {
                // The maximum is checked before the minimum. For example, with min 0 and max 100,
                // 101 throws, -1 throws and 50 is stored. If min is greater than max, every set
                // throws.
                if (value > MaximumPositionSteps) { throw new ArgumentOutOfRangeException("value", string.Format("Value ({0}) must not be bigger than maximum ({1}).", value, MaximumPositionSteps)); }
                if (value < MinimumPositionSteps) { throw new ArgumentOutOfRangeException("value", string.Format("Value ({0}) must not be smaller than minimum ({1}).", value, MinimumPositionSteps)); }
                mPositionSteps = value;
            }
        }

        /// <summary>
        /// Position steps. Use <see cref="PositionSteps"/> instead.
        /// </summary>
        private int mPositionSteps;

        /// <summary>
        /// See <see cref="IServoFocusAdvancedParameterPositionSteps.MinimumPositionSteps"/>.
        /// Constructor only!
        /// </summary>
        public int MinimumPositionSteps { get; private set; }

        /// <summary>
        /// See <see cref="IServoFocusAdvancedParameterPositionSteps.MaximumPositionSteps"/>.
        /// Constructor only!
        /// </summary>
        public int MaximumPositionSteps { get; private set; }
    }
}
