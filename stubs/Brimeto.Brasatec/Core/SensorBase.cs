// Stands in for the SDK core's SensorBase, the base of a driver's sensor.
namespace Brimeto.Brasatec.DriverCommon
{
    /// <summary>
    /// Base of the sensor a driver creates; interface implementations use it as the sender of
    /// their events.
    /// </summary>
    public abstract class SensorBase : ISensor
    {
    }
}
