using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace LorbeVio.Http
{
    /// <summary>
    /// The status and body text of a response, read once when it is initialized.
    /// </summary>
    public class TELVITROHttpResponse : IDisposable
    {
        HttpResponseMessage response;

        public string Content { get; private set; }

        public TELVITROHttpStatusCode StatusCode { get; private set; }

        public async Task<TELVITROHttpResponse> Initialize(HttpResponseMessage response)
        {
            this.response = response;
            StatusCode = (TELVITROHttpStatusCode)(int)response.StatusCode;
            Content = response.Content != null ? await response.Content.ReadAsStringAsync().ConfigureAwait(false) : null;
            return this;
        }

        public void Dispose()
        {
            response?.Dispose();
        }
    }
}
