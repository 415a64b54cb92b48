using Brimeto.Brasatec.Interfaces;
using Brimeto.Brasatec.Interfaces.TotalStation.Observations;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Observations
{
    /// <summary>
    /// Definition of a distance accuracy observation, with slope distance accuracy set as parameter
    /// </summary>
    public class DistanceAccuracyObservation : IDistanceAccuracyObservation
    {
        /// <summary>
        /// Stores the slope distance accuracy unchecked. It is fixed after construction.
        /// </summary>
        public DistanceAccuracyObservation(double slopeDistanceAccuracy)
        {
            SlopeDistanceAccuracy = slopeDistanceAccuracy;
        }

        #region IDistanceAccuracyObservation

        public double SlopeDistanceAccuracy { get; private set; }

        #endregion
    }
}
