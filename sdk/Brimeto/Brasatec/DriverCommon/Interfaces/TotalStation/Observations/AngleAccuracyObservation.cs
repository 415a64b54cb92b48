using Brimeto.Brasatec.Interfaces;
using Brimeto.Brasatec.Interfaces.TotalStation.Observations;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Observations
{
    /// <summary>
    /// Definition of an angle accuracy observation, with horizontal and vertical angle accuracy set as parameters
    /// </summary>
    public class AngleAccuracyObservation : IAngleAccuracyObservation
    {
        /// <summary>
        /// Stores both accuracies as given. No range or sign check is made, and values cannot
        /// change after construction.
        /// </summary>
        public AngleAccuracyObservation(double haAccuracy, double vaAccuracy)
        {
            HorizontalAngleAccuracy = haAccuracy;
            VerticalAngleAccuracy = vaAccuracy;
        }

        #region IAngleAccuracyObservation

        public double HorizontalAngleAccuracy { get; private set; }
        public double VerticalAngleAccuracy { get; private set; }

        #endregion
    }
}
