using Brimeto.Brasatec.Interfaces.TotalStation.Corrections;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.InstrumentErrors
{
    /// <summary>
    /// Base class to avoid duplication for the dataclasses implementing <see cref="ICollimationError"/>
    /// </summary>
    public abstract class CollimationErrorBase : ICollimationError
    {
        /// <summary>
        /// Instantiating this base class
        /// </summary>
        /// <param name="verticalAngle">See <see cref="ICollimationError.VerticalAngle"/></param>
        /// <param name="horizontalAngle">See <see cref="ICollimationError.HorizontalAngle"/></param>
        protected CollimationErrorBase(double horizontalAngle, double verticalAngle)
        {
            // The parameter order is horizontal, then vertical, even though the parameter docs
            // list vertical first. Every derived class passes its arguments straight through in
            // that order. No validation is done, and the values cannot change once set.
            VerticalAngle = verticalAngle;
            HorizontalAngle = horizontalAngle;
        }

        /// <summary>
        /// See <see cref="ICollimationError.HorizontalAngle"/>
        /// </summary>
        public double HorizontalAngle { get; private set; }

        /// <summary>
        /// See <see cref="ICollimationError.VerticalAngle"/>
        /// </summary>
        public double VerticalAngle { get; private set; }
    }
}
