using Brimeto.Brasatec.Interfaces.TotalStation.Corrections;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.InstrumentErrors
{
    /// <inheritdoc cref="ITrunnionAxisError" />
    public class TrunnionAxisError : ITrunnionAxisError
    {
        /// <summary>
        /// Creates a instance of the data class
        /// </summary>
        /// <param name="angle">See <see cref="ITrunnionAxisError.Angle"/></param>
        public TrunnionAxisError(double angle)
        {
            // Unlike the other data classes here, Angle has a public setter. It can therefore be
            // changed after construction, and that includes instances of the calibration result
            // subclass.
            Angle = angle;
        }
        /// <summary>
        /// See <see cref="ITrunnionAxisError.Angle"/>
        /// </summary>
        public double Angle { get; set; }
    }
}
