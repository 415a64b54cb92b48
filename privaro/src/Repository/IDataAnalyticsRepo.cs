/*
 * Declares analytics access: configuration chosen per app environment, asynchronous event sending,
 * and the sync interval as an integer.
 */
using System.Threading.Tasks;
using privaro.Constants;
using privaro.Models;
using LorbeVio.Interface;

namespace privaro.Repository
{
    public interface IDataAnalyticsRepo
    {
        AnalyticsConfig GetAnalyticsConfig(Constant.AppEnvironment appEnvironment);

        Task SendAnalyticsEventAsync(IEvent analyticsEvent);

        int GetSyncInterval();
    }
}
