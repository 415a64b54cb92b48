using Brimeto.Brasatec.Interfaces;
using Brimeto.Brasatec.Interfaces.TotalStation.Observations;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Observations
{
    /// <summary>
    /// Definition of an angle precision observation, with horizontal and vertical angle precision set as parameters
    /// </summary>
    public class AnglePrecisionObservation : IAnglePrecisionObservation
    {
        /// <summary>
        /// Stores both precisions as given. No range or sign check is made, and values cannot
        /// change after construction.
        /// </summary>
        public AnglePrecisionObservation(double haPrecision, double vaPrecision)
        {
            HorizontalAnglePrecision = haPrecision;
            VerticalAnglePrecision = vaPrecision;
        }

        #region IAnglePrecisionObservation

        public double HorizontalAnglePrecision { get; private set; }
        public double VerticalAnglePrecision { get; private set; }

        #endregion
    }
}
