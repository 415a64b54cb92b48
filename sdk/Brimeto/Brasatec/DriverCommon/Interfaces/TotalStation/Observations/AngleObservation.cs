using Brimeto.Brasatec;
using Brimeto.Brasatec.Interfaces;
using Brimeto.Brasatec.Interfaces.TotalStation.Observations;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Observations
{
    /// <summary>
    /// Definition of an angle observation, providing a SphericalAngles class
    /// Out of it the horizontal and vertical angles can be retrieved
    /// </summary>
    public class AngleObservation : IAngleObservation
    {
        /// <summary>
        /// Builds the SphericalAngles from the two values. Angles is fixed after construction.
        /// </summary>
        public AngleObservation(double horizontalAngle, double verticalAngle)
        {
            Angles = new SphericalAngles(horizontalAngle, verticalAngle);
        }

        /// <summary>
        /// Keeps the given SphericalAngles as they are passed in, with no validation.
        /// </summary>
        public AngleObservation(SphericalAngles sphericalAngles)
        {
            Angles = sphericalAngles;
        }

        #region IAngleObservation

        public SphericalAngles Angles { get; private set; }

        #endregion
    }
}
