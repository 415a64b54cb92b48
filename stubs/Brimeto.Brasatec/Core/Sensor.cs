// Stands in for the SDK core's sensor and driver contracts: ISensor, IApplicationLicense, IDriverInformation, SensorDriverAttribute.
using System;

namespace Brimeto.Brasatec
{
    /// <summary>
    /// A connected instrument, created by a driver.
    /// </summary>
    public interface ISensor
    {
    }

    /// <summary>
    /// The licence a driver is created with.
    /// </summary>
    public interface IApplicationLicense
    {
    }

    /// <summary>
    /// Identity of a driver.
    /// </summary>
    public interface IDriverInformation
    {
        Guid UniqueId { get; }

        string DisplayName { get; }

        string Version { get; }

        string Copyright { get; }

        string LicenseName { get; }
    }

    /// <summary>
    /// Marks a driver class and names its <see cref="IDriverInformation"/> type, so a loader can find
    /// drivers without creating them.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
    public class SensorDriverAttribute : Attribute
    {
        public SensorDriverAttribute(Type driverInformationType)
        {
            DriverInformationType = driverInformationType;
        }

        public Type DriverInformationType { get; private set; }
    }
}
