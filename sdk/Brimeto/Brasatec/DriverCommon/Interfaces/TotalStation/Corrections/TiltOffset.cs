using Brimeto.Brasatec.Interfaces.TotalStation.Corrections;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Corrections
{
    /// <inheritdoc cref="ITiltOffset" />
    public class TiltOffset : ITiltOffset
    {
        /// <summary>
        /// Creates a instance of the Tiltoffset class
        /// </summary>
        /// <param name="trunnion">The angle of the [trunnion tilt offset]</param>
        /// <param name="sighting">The angle of the [sighting tilt offset]</param>
        public TiltOffset(double trunnion, double sighting)
        {
            // The constructor takes trunnion first and then sighting, so swapping the arguments
            // goes unnoticed because both are plain doubles. Neither value is validated, and both
            // are fixed after construction.
            Sighting = sighting;
            Trunnion = trunnion;
        }

        /// <summary>
        /// See <see cref="ITiltOffset.Trunnion"/>
        /// </summary>
        public double Trunnion { get; private set; }


        /// <summary>
        /// See <see cref="ITiltOffset.Sighting"/>
        /// </summary>
        public double Sighting { get; private set; }
    }
}
