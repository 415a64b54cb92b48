using Brimeto.Brasatec.Interfaces.TotalStation.ServoFocusAdvanced;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.ServoFocusAdvanced
{
    /// <summary>
    /// Servo focus advanced parameter for setting the distance in meters.
    /// </summary>
    public class ServoFocusDistanceMeters : IServoFocusAdvancedParameterDistanceMeters
    {
        /// <summary>
        /// Constructs an instance of <see cref="ServoFocusDistanceMeters"/>.
        /// </summary>
        /// <param name="distanceMeters">Distance in meters.</param>
        public ServoFocusDistanceMeters(double distanceMeters)
        {
            // There is no range check, so zero or negative distances are stored as given.
            mDistanceMeters = distanceMeters;
        }

        /// <summary>
        /// See <see cref="IServoFocusAdvancedParameter.Type"/>.
        /// </summary>
        public ServoFocusParameterType Type
        {
            // The type is fixed, so consumers can dispatch on Type without a type test.
            get { return ServoFocusParameterType.DistanceMeters; }
        }

        /// <summary>
        /// See <see cref="IServoFocusAdvancedParameterDistanceMeters.DistanceMeters"/>.
        /// </summary>
        public virtual double DistanceMeters
        {
            get
            {
                return mDistanceMeters;
            }
            set
            {
                // There is no validation, so any double is accepted.
                mDistanceMeters = value;
            }
        }

        /// <summary>
        /// Distance in meters.
        /// </summary>
        private double mDistanceMeters;
    }
}
