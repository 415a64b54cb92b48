/*
 * Declares reading the device country code and whether location services are enabled.
 */
using System.Threading.Tasks;

namespace privaro.Repository
{
    public interface IDeviceInfoRepo
    {     
        Task<string> GetDeviceCountryCodeAsync();
        bool IsLocationServiceEnabled();
    }
}
