using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using System.Linq;
using LorbeVio.Http;


namespace LorbeVio
{
    /// <summary>
    /// Wraps HttpClient in a fluent builder. CreateRequest must come first: it creates a new
    /// HttpClient, clears the upload bytes, stores the method and URI, and adds the x-api-key and
    /// x-app-name headers when they have values. AddHeader, AddUserAgent and SetUploadBytes then
    /// adjust that request and return the same instance for chaining. SendAsync builds the
    /// HttpRequestMessage, attaches any bytes as ByteArrayContent, and hands the response to
    /// TELVITROHttpResponse.Initialize.
    /// </summary>
    public class TELVITROHttpClient : IHttpClient, IDisposable
    {
        Http.HttpMethod method;
        Uri uri;
        byte[] uploadData;
        HttpClient objectClient;
        
        private string AppName{ get; }

        /// <summary>
        /// Seconds, 10 by default. SetTimeout stores it and GetTimeout returns it.
        /// </summary>
        int timeout = 10;

        public TELVITROHttpClient(string appName)
        {
            this.AppName = appName;
        }

        public int GetTimeout() => timeout;
        void AddUserAgent(ProductInfoHeaderValue entry)
        {
            var uaHeader = objectClient.DefaultRequestHeaders.UserAgent;
            // Products are compared by name, ignoring case. The first entry with a given name is
            // kept and later ones are dropped.
            if (!uaHeader.Any(hv => hv.Product.Name.Equals(entry.Product.Name, StringComparison.OrdinalIgnoreCase)))
            {
                uaHeader.Add(entry);
            }
        }

        public IHttpClient SetTimeout(int timeoutInSeconds)
        {
            timeout = timeoutInSeconds;
            return this;
        }

        public IHttpClient AddUserAgent(string productName, string version)
        {
            var entry = HttpHeaderExtensions.CreateProductInfoHeader(productName, version);
            AddUserAgent(entry);
            return this;
        }

        void TryAddHeader(string name, string value)
        {
            try
            {
                // Null or empty values are skipped. Errors that Add throws for invalid header
                // names or values are logged, not rethrown.
                if (!string.IsNullOrEmpty(value))
                {
                    objectClient.DefaultRequestHeaders.Add(name, value);
                }
            }
            catch (Exception e)
            {
                Logger.Instance.Log($"Exception while adding header {e.Message}", System.Diagnostics.TraceEventType.Information);
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                objectClient.Dispose();
            }
        }

        public IHttpClient AddHeader(string name, string value)
        {
            TryAddHeader(name, value);
            return this;
        }
        

        public IHttpClient SetUploadBytes(byte[] uploadData)
        {
            this.uploadData = uploadData;
            return this;
        }

        public IHttpClient CreateRequest (Http.HttpMethod httpMethod, Uri uri, string apiKey)
        {
            // Each call starts from a fresh HttpClient and clears the upload data, so headers and
            // bytes set for an earlier request do not carry over.
            uploadData = null;
            objectClient = new HttpClient();
            this.uri = uri;
            method = httpMethod;
            if (!string.IsNullOrEmpty(apiKey))
            {
                AddHeader("x-api-key", apiKey);
            }
            if (!string.IsNullOrEmpty(AppName))
            {
                AddHeader("x-app-name", AppName);
            }
            return this;
        }

        public async Task<TELVITROHttpResponse> SendAsync(System.Threading.CancellationToken cancellationToken)
        {
            var request = new HttpRequestMessage(method.ToSystemHTTPMethod(), uri);
            
            // Without upload bytes, the request is sent with no content.
            if (this.uploadData != null)
            {
                request.Content = new ByteArrayContent(uploadData);
            }
            
            // Network failures throw from here and reach the caller.
            var response = await  objectClient.SendAsync(request);
            var clientResponse = new TELVITROHttpResponse();
            return await clientResponse.Initialize(response);
        }


    }
}
