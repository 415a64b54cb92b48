using Brimeto.Brasatec.Interfaces.TotalStation.Search;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Search
{
    /// <summary>
    ///   Implementation of the absolute angles
    /// </summary>
    public class SearchParameterAbsoluteAngles : ISearchParameterAbsoluteAngles
    {
        /// <summary>
        ///   Initializes a new instance of the <see cref="SearchParameterAbsoluteAngles" /> class.
        /// </summary>
        /// <param name="horizontalStartAngle">The hz- start angle.</param>
        /// <param name="horizontalStopAngle">The hz- stop angle.</param>
        /// <param name="verticalAngle">The vt- angle.</param>
        public SearchParameterAbsoluteAngles(double horizontalStartAngle, double horizontalStopAngle, double verticalAngle)
        {
            // Unlike the bounded search parameters, these angles are stored without any range
            // check, and start and stop are not ordered against each other.
            HorizontalStartAngle = horizontalStartAngle;
            HorizontalStopAngle = horizontalStopAngle;
            // All three values are in radians and stay publicly settable afterwards; virtual lets
            // subclasses add checks or conversions.
            VerticalAngle = verticalAngle;
        }

        /// <summary>
        ///   Gets the search parameter type.
        /// </summary>
        /// <value>
        ///   The type.
        /// </value>
        public SearchParameterType Type => SearchParameterType.AbsoluteAngles;

        /// <summary>
        ///   Gets or sets the hz- start angle in radians.
        /// </summary>
        /// <value>
        ///   The hz- start angle radians.
        /// </value>
        public virtual double HorizontalStartAngle { get; set; }

        /// <summary>
        ///   Gets or sets the hz- stop angle in radians.
        /// </summary>
        /// <value>
        ///   The hz- stop angle in radians.
        /// </value>
        public virtual double HorizontalStopAngle { get; set; }

        /// <summary>
        ///   Gets or sets the vt- angle in radians.
        /// </summary>
        /// <value>
        ///   The vt- angle in radians.
        /// </value>
        public virtual double VerticalAngle { get; set; }
    }
}
