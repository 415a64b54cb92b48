using Brimeto.Brasatec.Interfaces.TotalStation.Targets;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Targets
{
    /// <summary>
    /// Default target that defines a green high power laser target.
    /// </summary>
    public class DefaultGreenHighPowerLaserTarget : DefaultTargetBase, IGreenHighPowerLaserTarget
    {

        #region private fields
        
        private GreenHighPowerLaserMode _laserMode;
        private double _distance;
        private GreenHighPowerLaserState _state;
        
        #endregion

        #region constructor
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="mode">Green high power laser mode</param>
        /// <param name="distance">Green high power laser distance in units of meter</param>
        public DefaultGreenHighPowerLaserTarget(GreenHighPowerLaserMode mode, double distance)
            : base(TargetType.GreenHighPowerLaser)
        {
            // Neither mode nor distance is validated, so any value, including a negative distance,
            // is accepted.
            LaserMode = mode;
            Distance = distance;
        }

        /// <summary>
        /// Sets the state of the green high power laser.
        /// </summary>
        /// <param name="state">New green high power laser state.</param>
        public void SetState(GreenHighPowerLaserState state)
        {
            // SetState is the only way to change State, because the property setter is private;
            // State starts at the enum's default value until this is called.
            State = state;
        }
        
        #endregion

        #region IGreenHighPowerLaserTarget properties
        
        /// <summary>
        /// Gets or sets the green high power laser mode.
        /// </summary>
        public GreenHighPowerLaserMode LaserMode
        {
            get { return _laserMode; }
            set {_laserMode = value; }
        }

        /// <summary>
        /// Gets or sets the green high power laser distance in units of meter.
        /// </summary>
        public double Distance
        {
            get { return _distance; }
            set { _distance = value; }
        }

        /// <summary>
        /// Gets the state of the green high power laser.
        /// </summary>
        public GreenHighPowerLaserState State
        {
            get { return _state; }
            private set { _state = value; }
        }

        #endregion

    }
}
