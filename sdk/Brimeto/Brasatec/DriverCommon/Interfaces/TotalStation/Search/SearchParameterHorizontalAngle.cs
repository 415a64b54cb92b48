using System;
using Brimeto.Brasatec.Interfaces.TotalStation.Search;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Search
{
    /// <summary>
    ///   Implementation of the horizontal angle.
    /// </summary>
    public class SearchParameterHorizontalAngle : ISearchParameterHorizontalAngle
    {
        /// <summary>
        ///   Gets the angle.
        /// </summary>
        private double horizontalAngle;

        /// <summary>
        /// Initializes a new instance of the <see cref="SearchParameterHorizontalAngle" /> class.
        /// </summary>
        /// <param name="horizontalAngleMinimum">The horizontal angle minimum (rad).</param>
        /// <param name="horizontalAngleMaximum">The horizontal angle maximum (rad).</param>
        public SearchParameterHorizontalAngle(double horizontalAngleMinimum, double horizontalAngleMaximum)
        {
            // Bounds must be assigned before the current angle, because the current angle is
            // seeded from HorizontalAngleMinimum.
            HorizontalAngleMinimum = horizontalAngleMinimum;
            HorizontalAngleMaximum = horizontalAngleMaximum;
            // The backing field is written directly, skipping the setter, so no exception is
            // thrown here even when minimum exceeds maximum.
            horizontalAngle = HorizontalAngleMinimum;
        }

        /// <summary>
        ///   Gets the search parameter type.
        /// </summary>
        /// <value>
        ///   The type.
        /// </value>
        public SearchParameterType Type => SearchParameterType.HorizontalAngle;

        /// <summary>
        ///   Gets or sets the angle (rad).
        /// </summary>
        public virtual double HorizontalAngle
        {
            get => horizontalAngle;

            set
            {
                // The maximum is tested first; with bounds 0 and 1, setting 1.5 throws the "bigger
                // than" message and 1 itself is accepted, since both ends are inclusive.
                if (value > HorizontalAngleMaximum)
                {
                    throw new ArgumentOutOfRangeException(nameof(value), $"Value ({value} rad) must not be bigger than horizontal angle maximum ({HorizontalAngleMaximum} rad).");
                }

                // With minimum above maximum every value fails one of the two checks. NaN passes
                // both comparisons and is stored.
                if (value < HorizontalAngleMinimum)
                {
                    throw new ArgumentOutOfRangeException(nameof(value), $"Value ({value} rad) must not be smaller than horizontal angle minimum ({HorizontalAngleMinimum} rad).");
                }

                horizontalAngle = value;
            }
        }

        /// <summary>
        ///   Gets the minimum horizontal angle (rad).
        /// </summary>
        public double HorizontalAngleMinimum { get; private set; }

        /// <summary>
        ///   Gets the maximum horizontal angle (rad).
        /// </summary>
        public double HorizontalAngleMaximum { get; private set; }
    }
}
