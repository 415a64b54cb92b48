// Stands in for the SDK's sensor property interfaces (Brimeto.Brasatec.Interfaces.SensorProperties) that the app uses.
namespace Brimeto.Brasatec.Interfaces.SensorProperties
{
    /// <summary>
    /// Fixed facts about the instrument, each asked for by its property interface.
    /// </summary>
    public interface IBrasatecSensorProperties
    {
        /// <summary>
        /// The property <typeparamref name="T"/>, or null when the instrument doesn't have it.
        /// </summary>
        T GetProperty<T>();
    }

    public interface ISensorFirmwareProperty
    {
        string Value { get; }
    }

    public interface ISensorNameProperty
    {
        string Value { get; }
    }

    public interface ISensorSerialNumberProperty
    {
        string Value { get; }
    }
}
