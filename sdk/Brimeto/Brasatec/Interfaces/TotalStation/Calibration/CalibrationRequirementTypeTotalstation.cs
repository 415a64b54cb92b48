using Brimeto.Brasatec.Interfaces.Calibration;

namespace Brimeto.Brasatec.Interfaces.TotalStation.Calibration
{
    /// <summary>
    /// Contains all the Calibration Requirement Types that belong to the Total Station domain
    /// </summary>
    public class CalibrationRequirementTypeTotalstation : CalibrationRequirementType
    {
        /// <summary>
        /// Holds the name given to the constructor; the base class receives the literal "name"
        /// instead.
        /// </summary>
        private readonly string _name;

        /// <summary>
        /// Constructor for the dynamic calibration requirement type objects
        /// </summary>
        /// <param name="name">The name of the calibration requirement type</param>
        public CalibrationRequirementTypeTotalstation(string name)
            :base("name")
        {
            _name = name;      
        }

        /// <summary>
        /// Override of the standard ToString() to return the name of the calibration 
        /// requirement type.
        /// </summary>
        /// <returns>The name of the calibration requirement type</returns>
        public override string ToString()
        {            
            // Returns the constructor argument, which can be null if null was passed.
            return _name;
        }

        /// <summary>
        /// The vertical angle calibration requirement type
        /// </summary>
        public static readonly CalibrationRequirementType<ICalibrationRequirementVerticalAngle> VerticalAngle =
            new CalibrationRequirementType<ICalibrationRequirementVerticalAngle>("Vertical Angle");

        /// <summary>
        /// The slope distance calibration requirement type
        /// </summary>
        public static readonly CalibrationRequirementType<ICalibrationRequirementSlopeDistance> SlopeDistance =
            new CalibrationRequirementType<ICalibrationRequirementSlopeDistance>("Slope distance");
    }
}
