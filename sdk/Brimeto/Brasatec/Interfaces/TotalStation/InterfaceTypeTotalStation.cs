/*
 * Declares the total station capabilities as static, read-only keys. Each key is an
 * InterfaceType<T> built from a name string and tied to one interface type through its generic
 * argument. The keys are created once, when the class is first used, and every caller shares them,
 * so code refers to these fields rather than building new keys. Every name string matches its
 * field name. The class derives from the non-generic InterfaceType, but its fields are of the
 * generic InterfaceType<T>, so the class mainly serves as a holder for these keys.
 */
using Brimeto.Brasatec;
using Brimeto.Brasatec.Interfaces.TotalStation.Observations;
using Brimeto.Brasatec.Interfaces.TotalStation.Search;
using Brimeto.Brasatec.Interfaces.TotalStation.Targets;
using Brimeto.Brasatec.Interfaces.TotalStation.TargetAiming;
using Brimeto.Brasatec.Interfaces.TotalStation.RadioConfigurationTS;
using Brimeto.Brasatec.Interfaces.TotalStation.InternalMotionSensor;

namespace Brimeto.Brasatec.Interfaces.TotalStation
{
    public class InterfaceTypeTotalStation : InterfaceType
    {
        /// <summary>
        /// Each capability has its own key and interface type. Adding a capability means adding one
        /// more field in this same pattern, with a new name string.
        /// </summary>
        public static readonly InterfaceType<IBrasatecMeasurement> Measurement = new InterfaceType<IBrasatecMeasurement>("Measurement");
        public static readonly InterfaceType<IBrasatecMeasurePoints> MeasurePoints = new InterfaceType<IBrasatecMeasurePoints>("MeasurePoints");
        public static readonly InterfaceType<IBrasatecSearchAndMeasure> SearchAndMeasure = new InterfaceType<IBrasatecSearchAndMeasure>("SearchAndMeasure");
        public static readonly InterfaceType<IBrasatecTracking> Tracking = new InterfaceType<IBrasatecTracking>("Tracking");
        public static readonly InterfaceType<IBrasatecSearch> Search = new InterfaceType<IBrasatecSearch>("Search");
        public static readonly InterfaceType<IBrasatecMultiTargetSearch> MultiTargetSearch = new InterfaceType<IBrasatecMultiTargetSearch>("MultiTargetSearch");        
        public static readonly InterfaceType<IBrasatecTargets> Target = new InterfaceType<IBrasatecTargets>("Target");
        public static readonly InterfaceType<IBrasatecTrackLight> TrackLight = new InterfaceType<IBrasatecTrackLight>("TrackLight");
        public static readonly InterfaceType<IBrasatecReticle> Reticle = new InterfaceType<IBrasatecReticle>("Reticle");
        public static readonly InterfaceType<IBrasatecReferenceCircle> ReferenceCircle = new InterfaceType<IBrasatecReferenceCircle>("ReferenceCircle");
        public static readonly InterfaceType<IBrasatecHorizontalAngleAdjustment> HorizontalAngleAdjustment = new InterfaceType<IBrasatecHorizontalAngleAdjustment>("HorizontalAngleAdjustment");        
        public static readonly InterfaceType<IBrasatecLaserPlummet> LaserPlummet = new InterfaceType<IBrasatecLaserPlummet>("LaserPlummet");
        /// <summary>
        /// The field is called TargetAiming but is typed to the beta interface, so callers get
        /// IBrasatecTargetAimingBeta.
        /// </summary>
        public static readonly InterfaceType<IBrasatecTargetAimingBeta> TargetAiming = new InterfaceType<IBrasatecTargetAimingBeta>("TargetAiming");
        public static readonly InterfaceType<IBrasatecFace> Face = new InterfaceType<IBrasatecFace>("Face");
        public static readonly InterfaceType<IBrasatecIdleAngles> IdleAngles = new InterfaceType<IBrasatecIdleAngles>("IdleAngles");
        /// <summary>
        /// ServoFocus and ServoFocusAdvanced are separate keys bound to separate interfaces.
        /// </summary>
        public static readonly InterfaceType<IBrasatecServoFocus> ServoFocus = new InterfaceType<IBrasatecServoFocus>("ServoFocus");
        public static readonly InterfaceType<IBrasatecServoFocusAdvanced> ServoFocusAdvanced = new InterfaceType<IBrasatecServoFocusAdvanced>("ServoFocusAdvanced");
        public static readonly InterfaceType<IBrasatecRadioConfigurationTS> RadioConfigurationTS = new InterfaceType<IBrasatecRadioConfigurationTS>("RadioConfigurationTS");
        public static readonly InterfaceType<IBrasatecInternalMotionSensor> InternalMotionSensor = new InterfaceType<IBrasatecInternalMotionSensor>("InternalMotionSensor");
        public static readonly InterfaceType<IBrasatecTargetIdScanning> TargetIdScanning = new InterfaceType<IBrasatecTargetIdScanning>("TargetIdScanning");

        /// <summary>
        /// Protected, so only derived classes can create instances, and they pass their name up to
        /// InterfaceType.
        /// </summary>
        protected InterfaceTypeTotalStation(string name)
            : base(name)
        {
        }
    }
}
