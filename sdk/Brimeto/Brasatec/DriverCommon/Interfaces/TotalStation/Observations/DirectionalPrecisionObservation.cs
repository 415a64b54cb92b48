using Brimeto.Brasatec.Interfaces;
using Brimeto.Brasatec.Interfaces.TotalStation.Observations;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Observations
{
    /// <summary>
    /// Definition of an directional precision observation, with precision set as parameter
    ///  Directional precision is a value, which represents the overall directional precision
    ///  (horizontal and vertical) in one number.
    /// </summary>
    public class DirectionalPrecisionObservation : IDirectionalPrecisionObservation
    {
        /// <summary>
        /// A single value covering both horizontal and vertical precision. It is stored unchecked
        /// and fixed after construction.
        /// </summary>
        public DirectionalPrecisionObservation(double directionalPrecision)
        {
            DirectionalPrecision = directionalPrecision;
        }

        #region IDirectionalPrecisionObservation

        public double DirectionalPrecision { get; private set; }

        #endregion
    }
}
