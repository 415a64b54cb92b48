using System;
using System.Collections.Generic;
using Brimeto.Brasatec.Interfaces.Scanner;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Scanner
{
    /// <summary>
    /// Resolution (Preset, setAngular) class implements IScanResolution + IResolutionPreset + IResolutionAngular interface, to set / query the Preset - Resolution. 
    /// Sets the values for current point cloud preset 
    /// speed: Sublevel and pointlimit. 
    /// Resolution: min. / max. / interval (Angular resolution of the target).
    /// </summary>
    public class ResolutionPresetAngular : ResolutionAngular, IResolutionPreset
    {
        private IEnumerable<PresetType> _suppportedPresets = null;
        private IEnumerable<int> _sublevels = null;
        private PresetType _presetType;
        private int _sublevel = 0;

        // Get scanner preset (e.g. M3: 'Smooth', 'Standard', 'Detailed' or S6: 'Smooth', 'Standard', 'Detailed', 'Speed', 'Super Speed'.)
        private Func<PresetType, SphericalAngles[]> getPresetAngular = null;

        /// <summary> Initializes a new instance of the <see cref="IResolutionPreset"/> class. </summary>
        /// <param name="presetType">Type of the initial preset type.</param>
        /// <param name="suppportedPresets">The list of supported preset types.</param>
        /// <param name="getPresetAngular">function to get the minimal and maximal angular resolution for the preset</param>
        public ResolutionPresetAngular(PresetType presetType, IEnumerable<PresetType> suppportedPresets, Func<PresetType, SphericalAngles[]> getPresetAngular) : base()
        {
            this._suppportedPresets = suppportedPresets;
            // This angular preset variant offers only sublevel 1, unlike the speed preset, which
            // uses 0.
            _sublevels = new[] { 1 };
            this._sublevel = 1;
            this.getPresetAngular = getPresetAngular;
            // Runs the setter so the limits and the current step are loaded from getPresetAngular.
            // getPresetAngular must therefore be assigned first.
            this.PresetType = presetType;
        }

        ///<summary>Get resolution type.</summary>
        public override ResolutionType ResolutionType
        {
            get { return ResolutionType.PresetAngular; }
        }

        ///<summary>Gets the supported preset types of this scanner driver implementation.</summary>
        public IEnumerable<PresetType> ListSupportedPresetTypes
        {
            get { return _suppportedPresets; }
        }

        ///<summary>Sets or gets the scanner specific pre-set type.</summary>
        ///<value>The type of the preset.</value>
        public PresetType PresetType
        {
            get { return _presetType; }
            set {
                // The callback must return at least two elements, min at index 0 and max at index
                // 1. Fewer elements throw IndexOutOfRangeException before any field is changed.
                var tuple = getPresetAngular(value);
                this._resolutionMin = tuple[0];
                this._resolutionMax = tuple[1];
                // Written to the field, not through IntervalInRadian, so no range check runs. The
                // step starts at the preset's max.
                this._resolution = tuple[1];
                _presetType = value;
            }
        }

        ///<summary>Gets the supported sub levels of preset or speed layer.</summary>
        ///<value>The sublevels.</value>
        public IEnumerable<int> ListSupportedSubLevel
        {
            get { return _sublevels; }
        }

        ///<summary>Gets the sublevel of preset  or speed layer. </summary>
        ///<value>The sublevel.</value>
        public int SubLevel
        {
            get { return _sublevel; }
            set { _sublevel = value; }
        }

        ///<summary>Implementation of <see cref="IEquatable{IScanResolution}"/></summary>
        ///<param name="other">New instance of <see cref="IScanResolution"/> to be compared with.</param>
        ///<returns>True if other is equal.</returns>
        public bool Equals(IScanResolution other)
        {
            if (other == null)
                return false;
            var resType = other.ResolutionType;
            if (!resType.Equals(ResolutionType))
                return false;
            if (!((other is IResolutionPreset) && (((IResolutionPreset)other).PresetType == PresetType)))
                return false;
            // The angular base then compares the current steps for both angles.
            return base.Equals(other);
        }
    }
}
