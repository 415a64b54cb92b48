using System;
using System.Threading;
using System.Threading.Tasks;

namespace LorbeVio.Http
{
    public interface ICatalystServiceController
    {
        Task<string> GetClientIpAsync(CancellationToken cancellationToken = default);
        Task<bool> SyncLogFileAsync(string filePath, Func<bool> prepareFileForSync, string appname, CancellationToken cancellationToken = default);
    }
}
