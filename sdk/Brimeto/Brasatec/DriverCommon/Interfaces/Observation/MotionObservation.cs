/*
 * Immutable holder for one motion reading: an orientation, X, Y and Z values and a confidence, all
 * fixed by the constructor and exposed through read-only properties of IMotionObservation.
 */
using Brimeto.Brasatec.Interfaces.TotalStation.Observations;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Observation
{
    public class MotionObservation : IMotionObservation
    {
        private readonly double orientation;
        private readonly double _x;
        private readonly double _y;
        private readonly double _z;
        private readonly double _confidence;

        /// <summary>
        /// Stores each argument exactly as passed, with no range check or normalisation, so an
        /// out-of-range confidence or a NaN coordinate is kept and returned unchanged.
        /// </summary>
        public MotionObservation(double orientation, double x, double y, double z, double confidence)
        {
            this.orientation = orientation;
            _x = x;
            _y = y;
            _z = z;
            _confidence = confidence;
        }

        public double Orientation
        {
            get { return orientation; }
        }

        public double X
        {
            get { return _x; }
        }

        public double Y
        {
            get { return _y; }
        }

        public double Z
        {
            get { return _z; }
        }

        public double Confidence
        {
            get { return _confidence; }
        }
    }
}
