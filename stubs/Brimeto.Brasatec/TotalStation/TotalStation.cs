// Stands in for the SDK's total-station instrument interfaces that InterfaceTypeTotalStation names.
namespace Brimeto.Brasatec.Interfaces.TotalStation
{
    public enum InstrumentFace
    {
    }

    public interface IBrasatecFace : IBrasatecInterface
    {
    }

    public interface IBrasatecHorizontalAngleAdjustment : IBrasatecInterface
    {
    }

    public interface IBrasatecServoFocusAdvanced : IBrasatecInterface
    {
    }

    public interface IBrasatecIdleAngles : IBrasatecInterface
    {
    }

    public interface IBrasatecLaserPlummet : IBrasatecInterface
    {
    }

    public interface IBrasatecReferenceCircle : IBrasatecInterface
    {
    }

    public interface IBrasatecReticle : IBrasatecInterface
    {
    }

    public interface IBrasatecServoFocus : IBrasatecInterface
    {
    }

    public interface IBrasatecTargetIdScanning : IBrasatecInterface
    {
    }

    public interface IBrasatecTrackLight : IBrasatecInterface
    {
    }
}
