/*
 * Exception for observations rejected during tracking, keeping the observation container and four
 * reason flags. Unlike InvalidMeasurementException, its message is always the fixed text
 * "Measurement is not valid" and lists no reasons, so handlers must read the flags. It carries a
 * target-lost flag where that class has a standard-deviation flag.
 */
using Brimeto.Brasatec;

namespace Brimeto.Brasatec.Interfaces.TotalStation.Observations
{
    /// <summary>
    /// The exception to be thrown when the measurements taken during the tracking are not valid
    /// </summary>
    public class InvalidTrackingObservationsException : BrasatecException
    {
        public InvalidTrackingObservationsException(IObservationContainer measurement, 
                                                    bool isTiltOutOfRange, bool isWrongTargetDistance, 
                                                    bool isTargetLostOnMeasurement, bool multipleReflectiveObjectsDetected)
            : base ("Measurement is not valid")
        {
            Measurement = measurement;
            IsTiltOutOfRange = isTiltOutOfRange;
            IsWrongTargetDistance = isWrongTargetDistance;
            IsTargetLostOnMeasurement = isTargetLostOnMeasurement;
            MultipleReflectiveObjectsDetected = multipleReflectiveObjectsDetected;
        }

        /// <summary>
        /// The rejected observations, stored as passed, with no null check.
        /// </summary>
        public IObservationContainer Measurement { get; private set; }

        public bool IsTiltOutOfRange { get; private set; }
        public bool IsWrongTargetDistance { get; private set; }
        public bool IsTargetLostOnMeasurement { get; private set; }
        public bool MultipleReflectiveObjectsDetected { get; private set; }

    }
}
