using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Brasatec.Interfaces.TotalStation.Observations
{
    /// <summary>
    /// Contains all the settings which are needed for the requested <paramref name="MeasurementType"/>.
    /// </summary>
    public class MeasurementSettings
    {
        /// <summary>
        /// Defaults to empty so that the single-argument constructor never yields null parameters.
        /// </summary>
        private readonly IEnumerable<IMeasurementParameter> measurementParameters = Enumerable.Empty<IMeasurementParameter>();

        public MeasurementSettings(MeasurementType measurementType)
        {
            MeasurementType = measurementType;
        }

        public MeasurementSettings(MeasurementType measurementType, IEnumerable<IMeasurementParameter> parameters)
            : this(measurementType)
        {
            if (parameters == null)
            {
                throw new ArgumentNullException("Parameters");
            }
            // Copied into an array once so the sequence is enumerated only a single time and later
            // changes to the source do not affect these settings.
            var checkArray = parameters.ToArray();
            // Parameter types must be unique: for example, three parameters with two distinct
            // types give 2 != 3 and the call throws. An empty sequence passes.
            if (checkArray.Select(p => p.Type).Distinct().Count() != checkArray.Count())
                throw new ArgumentException("Only one parameter per IMeasurementParameterType allowed.", "parameters");
            // The array is stored instead of the caller's sequence, so the check above stays
            // valid.
            measurementParameters = checkArray;
        }

        /// <summary>The MeasurementType which will be used.</summary>
        public MeasurementType MeasurementType { get; private set; }

        /// <summary>A collection of parameters which is required for the <paramref name="MeasurementType"/>. Duplicated types are not allowed.</summary>
        public IEnumerable<IMeasurementParameter> MeasurementParameters {
            get { return this.measurementParameters; }
        }
    }
}
