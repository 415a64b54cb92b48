using Brimeto.Brasatec.Interfaces.TotalStation.Targets;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Targets
{
    /// <summary>
    /// Default target class that defines a reflectorless target with high power laser.
    /// </summary>
    public class DefaultDirectReflexHighPowerLaserTarget : DefaultDirectReflexTarget, IDirectReflexHighPowerLaserTarget
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="laserOffset">High power laser offset in units of meter</param>
        public DefaultDirectReflexHighPowerLaserTarget(double laserOffset) : base(TargetType.ReflectorlessHighPowerLaser)
        {
            // Stored as given, with no range check; the offset cannot change after construction.
            LaserOffset = laserOffset;
        }

        #region IDirectReflexHighPowerLaserTarget properties

        /// <summary>
        /// Gets the offset, that describes the deviation between the visible laser footprint and the 
        /// technically causing position on the object's surface.
        /// </summary>
        public double LaserOffset { get; private set; }

        #endregion

    }
}
