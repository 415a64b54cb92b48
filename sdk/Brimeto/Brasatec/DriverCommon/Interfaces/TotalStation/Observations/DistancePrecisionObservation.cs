using Brimeto.Brasatec.Interfaces;
using Brimeto.Brasatec.Interfaces.TotalStation.Observations;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Observations
{
    /// <summary>
    /// Definition of a distance precision observation, with slope distance precision set as parameter
    /// </summary>
    public class DistancePrecisionObservation : IDistancePrecisionObservation
    {
        /// <summary>
        /// Stores the slope distance precision unchecked. It is fixed after construction.
        /// </summary>
        public DistancePrecisionObservation(double slopeDistancePrecision)
        {
            SlopeDistancePrecision = slopeDistancePrecision;
        }

        #region IDistancePrecisionObservation

        public double SlopeDistancePrecision { get; private set; }

        #endregion
    }
}
