using System;
using System.Collections.Generic;
using Brimeto.Brasatec.Interfaces.Scanner;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Scanner
{
    /// <summary>
    /// Resolution (Preset, setSpeed) class implements IScanResolution + IResolutionPreset interface, to set / query the Preset - Resolution. 
    /// Sets the values for current preset point cloud preset speed: Frequency, VerticalSpeed, Sublevel, Maxium and Minimum of speed.
    /// </summary>
    public class ResolutionPresetSpeed : ResolutionSpeed, IResolutionPreset
    {
        private IEnumerable<PresetType> _suppportedPresets = null;
        private IEnumerable<int> _sublevels = null;
        private PresetType _presetType;
        private int _sublevel = 0;

        // Get scanner preset (e.g. M3: 'Smooth', 'Standard', 'Detailed' or S6: 'Smooth', 'Standard', 'Detailed', 'Speed', 'Super Speed'.)
        private Func<PresetType, Tuple<Double, Double>> getPresetSpeed = null;

        /// <summary> Initializes a new instance of the <see cref="IResolutionPreset"/> class. </summary>
        /// <param name="presetType">Type of the initial preset type.</param>
        /// <param name="supportedPresets">The list of supported preset types.</param>
        /// <param name="getPresetSpeed">function to get frequency and vspeed for the preset</param>
        public ResolutionPresetSpeed(PresetType presetType, IEnumerable<PresetType> supportedPresets, Func<PresetType, Tuple<Double,Double>> getPresetSpeed)
        {
            _suppportedPresets = supportedPresets;
            // This variant offers only sublevel 0, and SubLevel starts there.
            _sublevels = new[] { 0 };
            this._sublevel = 0;
            this.getPresetSpeed = getPresetSpeed;
            // Goes through the setter so the initial preset's frequency and vertical speed are
            // loaded. That means getPresetSpeed must be assigned on the line before this.
            this.PresetType = presetType;
        }

        ///<summary>Get resolution type.</summary>
        public override ResolutionType ResolutionType
        {
            get { return ResolutionType.PresetSpeed; }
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
                // The speeds are fetched and applied before the preset is stored. If Frequency or
                // VerticalSpeed throws because the pair is out of range, _presetType keeps its old
                // value, although Frequency may already hold the new one.
                var preset = this.getPresetSpeed(value);              
                this.Frequency = preset.Item1;
                this.VerticalSpeed = preset.Item2;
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
            // The resolution types must match first, so a plain speed resolution with the same
            // values is not equal to a preset one.
            if (!resType.Equals(ResolutionType))
                return false;
            if (!((other is IResolutionPreset) && (((IResolutionPreset)other).PresetType == PresetType)))
                return false;
            // After the type and preset checks pass, frequency and vertical speed are still
            // compared by the speed base class.
            return base.Equals(other);
        }
    }
}
