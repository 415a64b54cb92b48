using privaro.Constants;

namespace privaro.Models
{
    /// <summary>
    /// This structure maintains information about a spacing distance (1/10: 10 meters, 1/35.....25mm etc.)
    /// </summary>
    public class SpaceDistance
    {
        public Constant.ScanSpacingType SpacingType;
        public double Distance;
        /// <summary>
        /// This constructor is to create an object of SpaceDistance
        /// </summary>
        /// <param name="spacingType">Spacing type, refer <see cref="Constant.ScanSpacingType"/></param>
        /// <param name="distanceInMeter">Spacing distance in meters</param>
        public SpaceDistance(Constant.ScanSpacingType spacingType, double distanceInMeter)
        {
            SpacingType = spacingType;
            Distance = distanceInMeter;
        }
    }
}
