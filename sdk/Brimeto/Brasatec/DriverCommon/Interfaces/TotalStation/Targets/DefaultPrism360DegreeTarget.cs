using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Brasatec.Interfaces.TotalStation.Targets;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Targets
{
    /// <summary>
    /// Default target that defines a ID prism 360 degree target.
    /// </summary>
    public class DefaultPrism360DegreeTarget : DefaultPrismWithSizeTarget, IPrism360DegreeTarget
    {
        
        #region private fields
        
        private readonly IEnumerable<Prism360DegreeTargetLockMode> _listSupportedLockModes;
        private Prism360DegreeTargetLockMode _lockMode;
        
        #endregion

        #region constructor

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="supportedWorkingModes">List of supported WorkingMode.</param>
        /// <param name="initialWorkingMode">Initial WorkingMode.</param>
        /// <param name="targetSize">Target size in units of meter</param>
        /// <param name="supportedPrism360DegreeLockModes">List of supported Prism360DegreeTargetLockMode.</param>
        /// <param name="initialTargetLockMode">Initial Prism360DegreeTargetLockMode.</param>
        public DefaultPrism360DegreeTarget(IEnumerable<WorkingMode> supportedWorkingModes,
            WorkingMode initialWorkingMode, double targetSize, 
            IEnumerable<Prism360DegreeTargetLockMode> supportedPrism360DegreeLockModes,
                                           Prism360DegreeTargetLockMode initialTargetLockMode) 
            : base (supportedWorkingModes, initialWorkingMode, targetSize, TargetType.Prism360) 
        {
            // The list is held by reference, so later changes to the caller's collection change
            // what is accepted. It must be set before TargetLockMode, or the setter reads a null
            // list.
            _listSupportedLockModes = supportedPrism360DegreeLockModes;
            TargetLockMode = initialTargetLockMode;
        }

        #endregion

        #region IPrism360DegreeTarget properties
        /// <summary>
        /// This mode specifies how the search for the 360 degree prism switches from the revolver to the free beam.
        /// </summary>
        public Prism360DegreeTargetLockMode TargetLockMode
        {
            get
            {
                return _lockMode;
            }
            set
            {

                // A value outside the supported list throws ArgumentException, and an empty list
                // rejects every value, so construction then fails.
                if (!_listSupportedLockModes.ToList().Contains(value))
                    throw new ArgumentException("Value is not in list of supported check target ID modes.", "value");

                _lockMode = value;
            }
        }
        
        #endregion

        #region IPrism360DegreeTarget methods

        /// <summary>
        /// Lists the supported Prism360DegreeTargetLockMode
        /// </summary>
        /// <returns>List of supported Prism360DegreeTargetLockMode.</returns>
        public IEnumerable<Prism360DegreeTargetLockMode> ListSupportedTargetLockModes()
        {
            // Returns the stored reference, not a copy.
            return _listSupportedLockModes;
        }
        #endregion
    }
}
