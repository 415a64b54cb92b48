/*
 * Declares paired start and stop calls for a platform foreground service.
 */
namespace privaro.Interfaces
{
    public interface IForegroundServiceHelper
    {
        void StartSonicService();
        void StopSonicService();
    }
}
