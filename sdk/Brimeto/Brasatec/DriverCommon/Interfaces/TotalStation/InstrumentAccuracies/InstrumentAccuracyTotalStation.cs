using Brimeto.Brasatec.Interfaces.TotalStation.InstrumentAccuracies;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.InstrumentAccuracies
{
    /// <inheritdoc cref="IInstrumentAccuracyTotalStation" />
    public class InstrumentAccuracyTotalStation : IInstrumentAccuracyTotalStation
    {
        /// <summary>
        /// Creates a instance of the instrument accuracy data class
        /// </summary>
        /// <param name="horizontalAngleAccuracy">The accuracy of the reading of the instrument's internal horizontal angle measurement</param>
        /// <param name="verticalAngleAccuracy">The accuracy of the reading of the instrument's internal vertical angle measurement</param>
        /// <param name="edmAccuracyConstant">The addition part of the expected accuracy of the reading of the instrument's slope distance measurement</param>
        /// <param name="edmAccuracyScaleFactor">The scale factor of the expected accuracy of the reading of the instrument's slope distance measurement</param>
        public InstrumentAccuracyTotalStation(double horizontalAngleAccuracy, double verticalAngleAccuracy, double edmAccuracyConstant, double edmAccuracyScaleFactor)
        {
            // Stored as given, with no range or sign check. The setters are private, so the values
            // cannot change after construction.
            HorizontalAngleAccuracy = horizontalAngleAccuracy;
            VerticalAngleAccuracy = verticalAngleAccuracy;
            // The parameter is named edmAccuracyConstant but fills EDMAccuracyAdditionConstant.
            // Callers passing by name must use the parameter name, and the order is constant
            // first, then scale factor.
            EDMAccuracyAdditionConstant = edmAccuracyConstant;
            // As the parameter docs describe it, the slope distance accuracy is an addition part
            // plus a scale part. For example, a constant of 2 and a scale factor of 2 give those
            // two separate figures, which are not summed here.
            EDMAccuracyScaleFactor = edmAccuracyScaleFactor;
        }
        /// <summary>
        /// See <see cref="IInstrumentAccuracyTotalStation.HorizontalAngleAccuracy"/>
        /// </summary>
        public double HorizontalAngleAccuracy { get; private set; }
        /// <summary>
        /// See <see cref="IInstrumentAccuracyTotalStation.VerticalAngleAccuracy"/>
        /// </summary>
        public double VerticalAngleAccuracy { get; private set; }
        /// <summary>
        /// See <see cref="IInstrumentAccuracyTotalStation.EDMAccuracyAdditionConstant"/>
        /// </summary>
        public double EDMAccuracyAdditionConstant { get; private set; }
        /// <summary>
        /// See <see cref="IInstrumentAccuracyTotalStation.EDMAccuracyScaleFactor"/>
        /// </summary>
        public double EDMAccuracyScaleFactor { get; private set; }
    }
}
