using Brimeto.Brasatec.Interfaces;
using Brimeto.Brasatec.Interfaces.TotalStation.Observations;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Observations
{
    /// <summary>
    /// Definition of a distance observation, with slope distance set as parameter
    /// </summary>
    public class DistanceObservation : IDistanceObservation
    {
        /// <summary>
        /// Stores the slope distance unchecked. It is fixed after construction.
        /// </summary>
        public DistanceObservation(double slopeDistance)
        {
            SlopeDistance = slopeDistance;
        }

        #region IDistanceObservation

        public double SlopeDistance { get; private set; }

        #endregion
    }
}
