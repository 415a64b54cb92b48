/*
 * Sends analytics events through one shared repository, either awaited by the caller or started on
 * the thread pool without waiting.
 */
using System.Threading.Tasks;
using privaro.Repository;
using LorbeVio;

namespace privaro.DomainUseCase
{
    public static class LorbeVioUseCase
    {
        static IDataAnalyticsRepo _dataAnalyticsRepo = LorbeVioRepo.SharedInstance;

        public static async Task SendAnalyticsEventAsync(Event analyticsEvent)
        {
            await _dataAnalyticsRepo.SendAnalyticsEventAsync(analyticsEvent);
        }

        public static void SendAnalyticsEvent(Event analyticsEvent)
        {
            // The task is discarded, so the caller continues at once and any failure of the send
            // goes unobserved here.
            _ = Task.Run(async () => await _dataAnalyticsRepo.SendAnalyticsEventAsync(analyticsEvent));
        }
    }
}
