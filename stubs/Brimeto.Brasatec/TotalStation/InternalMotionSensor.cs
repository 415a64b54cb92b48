// Stands in for the SDK's internal motion sensor interface.
namespace Brimeto.Brasatec.Interfaces.TotalStation.InternalMotionSensor
{
    public interface IBrasatecInternalMotionSensor : IBrasatecInterface
    {
    }
}
