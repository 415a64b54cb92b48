using LorbeVio.Http;

namespace LorbeVio
{
    public interface IAnalyticsSyncClient
    {
        ICatalystServiceController AnalyticsServices { get; }
    }
}
