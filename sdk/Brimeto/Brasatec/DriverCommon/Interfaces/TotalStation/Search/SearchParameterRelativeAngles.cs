using System;
using Brimeto.Brasatec.Interfaces.TotalStation.Search;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Search
{
    /// <summary>
    ///   Implementation of the relative angles.
    /// </summary>
    public class SearchParameterRelativeAngles : ISearchParameterRelativeAngles
    {
        /// <summary>
        ///   Contains the angle.
        /// </summary>
        private double horizontalAngle;

        /// <summary>
        ///   Contains the vertical angle.
        /// </summary>
        private double verticalAngle;

        /// <summary>
        /// Initializes a new instance of the <see cref="SearchParameterRelativeAngles" /> class.
        /// </summary>
        /// <param name="verticalAngleMinimum">The vertical angle minimum (rad).</param>
        /// <param name="verticalAngleMaximum">The vertical angle maximum (rad).</param>
        /// <param name="horizontalAngleMinimum">The horizontal angle minimum (rad).</param>
        /// <param name="horizontalAngleMaximum">The horizontal angle maximum (rad).</param>
        public SearchParameterRelativeAngles(double verticalAngleMinimum, double verticalAngleMaximum, double horizontalAngleMinimum, double horizontalAngleMaximum)
        {
            // All four bounds must be set before the current angles below, since both current
            // angles are seeded from the minimums.
            VerticalAngleMinimum = verticalAngleMinimum;
            VerticalAngleMaximum = verticalAngleMaximum;
            HorizontalAngleMinimum = horizontalAngleMinimum;
            HorizontalAngleMaximum = horizontalAngleMaximum;
            // Fields are written directly, bypassing the setters, so inverted bounds do not throw
            // here; they only make every later assignment throw.
            verticalAngle = VerticalAngleMinimum;
            horizontalAngle = HorizontalAngleMinimum;
        }

        /// <summary>
        ///   Gets the search parameter type.
        /// </summary>
        /// <value>
        ///   The type.
        /// </value>
        public SearchParameterType Type => SearchParameterType.RelativeAngles;

        /// <summary>
        ///   Gets or sets the angle (rad).
        /// </summary>
        public virtual double HorizontalAngle
        {
            get => horizontalAngle;

            set
            {
                // Both bounds are inclusive; with minimum -0.5 and maximum 0.5, 0.5 is accepted
                // and 0.6 throws the "bigger than" message.
                if (value > HorizontalAngleMaximum)
                {
                    throw new ArgumentOutOfRangeException(nameof(value), $"Value ({value} rad) must not be bigger than horizontal angle maximum ({HorizontalAngleMaximum} rad).");
                }

                // NaN compares false against both bounds, so it passes and is stored.
                if (value < HorizontalAngleMinimum)
                {
                    throw new ArgumentOutOfRangeException(nameof(value), $"Value ({value} rad) must not be smaller than horizontal angle minimum ({HorizontalAngleMinimum} rad).");
                }

                horizontalAngle = value;
            }
        }

        /// <summary>
        ///   Gets or sets the vertical angle (rad).
        /// </summary>
        public virtual double VerticalAngle
        {
            get => verticalAngle;

            set
            {
                // Checked independently of the horizontal angle; a failing vertical assignment
                // leaves the stored horizontal value and the previous vertical value unchanged.
                if (value > VerticalAngleMaximum)
                {
                    throw new ArgumentOutOfRangeException(nameof(value), $"Value ({value} rad) must not be bigger than vertical angle maximum ({VerticalAngleMaximum} rad).");
                }

                // Same inclusive rule as the horizontal range; NaN passes both checks.
                if (value < VerticalAngleMinimum)
                {
                    throw new ArgumentOutOfRangeException(nameof(value), $"Value ({value} rad) must not be smaller than vertical angle minimum ({VerticalAngleMinimum} rad).");
                }

                verticalAngle = value;
            }
        }

        /// <summary>
        ///   Gets the minimum vertical angle (rad).
        /// </summary>
        public double VerticalAngleMinimum { get; private set; }

        /// <summary>
        ///   Gets the maximum vertical angle (rad).
        /// </summary>
        public double VerticalAngleMaximum { get; private set; }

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
