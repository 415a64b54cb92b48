// Stands in for the SDK's total-station radio configuration interfaces.
namespace Brimeto.Brasatec.Interfaces.TotalStation.RadioConfigurationTS
{
    public enum RadioMode
    {
    }

    public interface IRadioConfigurationTS
    {
    }

    public interface IBrasatecRadioConfigurationTS : IBrasatecInterface
    {
    }
}
