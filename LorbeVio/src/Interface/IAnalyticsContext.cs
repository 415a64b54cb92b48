/*
 * Holds the single settable device event tracker used for analytics.
 */
namespace LorbeVio.Interface
{
    public interface IAnalyticsContext
    {
        IDeviceEventTracker DeviceEventTracker { get; set; }
        
    }
}
