using System;
using System.Threading;
using System.Threading.Tasks;

namespace LorbeVio.Http
{
    /// <summary>
    /// Fluent request builder: CreateRequest, then optional upload bytes, then SendAsync.
    /// </summary>
    public interface IHttpClient : IDisposable
    {
        int GetTimeout();
        IHttpClient SetTimeout(int timeoutInSeconds);
        IHttpClient AddUserAgent(string productName, string version);
        IHttpClient AddHeader(string name, string value);
        IHttpClient SetUploadBytes(byte[] uploadData);
        IHttpClient CreateRequest(HttpMethod httpMethod, Uri uri, string apiKey);
        Task<TELVITROHttpResponse> SendAsync(CancellationToken cancellationToken);
    }
}
