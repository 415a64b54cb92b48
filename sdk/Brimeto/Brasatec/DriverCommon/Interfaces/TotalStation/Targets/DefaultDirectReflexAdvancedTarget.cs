using Brimeto.Brasatec.Interfaces.TotalStation.Targets;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Targets
{
    /// <summary>
    /// Default target class that defines a reflectorless target that returns the advanced device options.
    /// </summary>
    public class DefaultDirectReflexAdvancedTarget : DefaultDirectReflexTarget, IDirectReflexAdvancedTarget
    {

        #region private fields
        
        private double _searchRangeMax;
        private double _searchRangeMin;
        private bool _useWeakSignal;
        
        #endregion

        #region constructor

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="searchRangeMinLimit">Minimum search range [m]</param>
        /// <param name="searchRangeMaxLimit">Maximum search range [m]</param>
        /// <param name="initialSearchRangeMin">Initial Minimum search range [m]</param>
        /// <param name="initialSearchRangeMax">Initial Maximum search range [m]</param>
        public DefaultDirectReflexAdvancedTarget(double searchRangeMinLimit, double searchRangeMaxLimit, 
                                       double initialSearchRangeMin, double initialSearchRangeMax) 
            : base(TargetType.ReflectorlessAdvanced)
        {
            // The limits are assigned before the initial values because the min and max setters
            // check against them; reversing the order would compare against zero limits and throw
            // for any positive initial value.
            DRSearchRangeMinLimit = searchRangeMinLimit;
            DRSearchRangeMaxLimit = searchRangeMaxLimit;
            // Setting the minimum first can raise the maximum, since the max field still holds
            // zero. Example: limits 1..500, initial 2 and 300 sets max to 2, then min stays 2
            // while max becomes 300.
            DRSearchRangeMin = initialSearchRangeMin;
            DRSearchRangeMax = initialSearchRangeMax;
        }

        #endregion

        #region IDirectReflexAdvancedTarget properties

        /// <summary>
        /// If true the device takes into account weak reflections when running a direct distance search.
        /// </summary>
        /// Especially in case of unfavourable backgrounds, for example trees with tiny leaves, the 
        /// device could abort the search although the tree is actually in the search range. Enabling 
        /// this flag could avoid this. On the other hand, extensive searches especially in case of an 
        /// unfavourable background could cause long search times.
        public bool UseWeakSignal
        {
            get { return _useWeakSignal; }
            set { _useWeakSignal = value; }
        }

        /// <summary>
        /// Minimum possible DR search range in units of meter
        /// </summary>
        public double DRSearchRangeMinLimit { get; private set; }

        /// <summary>
        /// Maximum possible DR search range in units of meter
        /// </summary>
        public double DRSearchRangeMaxLimit { get; private set; }

        /// <summary>
        /// Minimum distance search range in units of meter
        /// </summary>
        /// <exception cref="System.ArgumentOutOfRangeException">Value must not be smaller than DRSearchRangeMinLimit</exception>
        /// <exception cref="System.ArgumentOutOfRangeException">Value must not be bigger than DRSearchRangeMaxLimit</exception>
        public double DRSearchRangeMin {
            get {
                return _searchRangeMin;
            }
            set {
                // Limits are checked before the min/max coupling, so an out-of-range value throws
                // with both fields left as they were.
                if (value < DRSearchRangeMinLimit) {
                    throw new System.ArgumentOutOfRangeException("value", "Value must not be smaller than DR search range min limit.");
                }
                if (value > DRSearchRangeMaxLimit) {
                    throw new System.ArgumentOutOfRangeException("value", "Value must not be bigger than DR search range max limit.");
                }
                // Keeps min <= max by pushing the maximum up. Example: max 50 and new min 80 gives
                // min 80, max 80. This cannot loop, because the max setter only lowers the minimum
                // when the value is below it.
                if (value > DRSearchRangeMax) {
                    DRSearchRangeMax = value;
                }
                _searchRangeMin = value;
            }
        }

        /// <summary>
        /// Maximum distance search range in units of meter
        /// </summary>
        /// <exception cref="System.ArgumentOutOfRangeException">Value must not be smaller than DRSearchRangeMinLimit</exception>
        /// <exception cref="System.ArgumentOutOfRangeException">Value must not be bigger than DRSearchRangeMaxLimit</exception>
        public double DRSearchRangeMax {
            get {
                return _searchRangeMax;
            }
            set {
                if (value > DRSearchRangeMaxLimit) {
                    throw new System.ArgumentOutOfRangeException("value", "Value must not be bigger than DR search range max limit.");
                }
                if (value < DRSearchRangeMinLimit) {
                    throw new System.ArgumentOutOfRangeException("value", "Value must not be smaller than DR search range min limit.");
                }
                // Keeps min <= max by pulling the minimum down. Example: min 20 and new max 10
                // gives min 10, max 10.
                if (value < DRSearchRangeMin) {
                    DRSearchRangeMin = value;
                }
                _searchRangeMax = value;
            }
        }

        #endregion
    }
}
