namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Observations
{
    using System.Collections.Generic;
    using Brimeto.Brasatec.Interfaces.TotalStation.Observations;
    using Brimeto.Brasatec.Interfaces.Utilities.Point;

    /// <summary>
    /// This class implements the list of points to be measured.
    /// </summary>
    public class MeasurementParameterPointList : IMeasurementParameterPointList
    {
        /// <summary>
        /// Gets the type.
        /// </summary>
        public MeasurementParameterType Type
        {
            // PointList starts as null and nothing here fills it, so code that builds a
            // measurement must assign it.
            get { return MeasurementParameterType.PointList; }
        }

        /// <summary>
        /// Gets or sets the point list of items to be measured.
        /// </summary>
        public virtual ICollection<Spherical3DPoint> PointList { get; set; }
    }
}
