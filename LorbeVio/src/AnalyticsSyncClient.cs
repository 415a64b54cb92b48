/*
 * Holds the service URI, API key and an IHttpClient for analytics requests, and exposes a
 * CatalystServiceController built over itself as AnalyticsServices. Every public constructor
 * chains down to the internal one, which validates and stores these values.
 */
using System;
using System.Threading;
using Newtonsoft.Json.Linq;
using System.Net.Http;
using LorbeVio.Http;

namespace LorbeVio
{
    public class AnalyticsSyncClient : IAnalyticsSyncClient
    {
        string _applicationName;
        /// <summary>
        /// Only this overload keeps appName, and it assigns it after the chained constructors have
        /// finished.
        /// </summary>
        public AnalyticsSyncClient(string serviceUri,string APIKey,string appName, IHttpClient httpClient, params DelegatingHandler[] handlers)
            : this(serviceUri, APIKey, appName, httpClient, null, handlers)
        {
            _applicationName = appName;
        }

        /// <summary>
        /// The string form is canonicalized, turned into a Uri, and then canonicalized again by the
        /// internal constructor.
        /// </summary>
        public AnalyticsSyncClient(string serviceUri, string APIKey, string appName, IHttpClient httpClient, HttpMessageHandler innerHandler, params DelegatingHandler[] handlers )
            : this(new Uri(UriUtils.CanonicalizeUri(serviceUri)), APIKey, appName, httpClient, innerHandler, handlers)
        {
        }

        public AnalyticsSyncClient(Uri serviceUri, string APIKey, string appName,  IHttpClient httpClient, params DelegatingHandler[] handlers)
            : this(serviceUri,  APIKey,  appName, httpClient, null, handlers)
        {
        }

        public AnalyticsSyncClient(Uri serviceUri, string APIKey, string appName, IHttpClient httpClient, HttpMessageHandler innerHandler, params DelegatingHandler[] handlers)
            : this(serviceUri, APIKey, httpClient)
        {
        }
        
        /// <summary>
        /// Throws ArgumentNullException for a null serviceUri or httpClient; APIKey may be null.
        /// The controller keeps a reference to this client and reads ServiceUri, APIKey and
        /// HttpClient from it on each request.
        /// </summary>
        internal AnalyticsSyncClient(Uri serviceUri, string APIKey, IHttpClient httpClient)
        {
            if (serviceUri == null)
                throw new ArgumentNullException("serviceUri");

            this.ServiceUri = UriUtils.CanonicalizeUri(serviceUri);
            this.APIKey = APIKey;

            if (httpClient == null)
                throw new ArgumentNullException("httpClient");
            this.HttpClient = httpClient;
            AnalyticsServices = new CatalystServiceController(this);
 
        }
        
        public Uri ServiceUri {
            get;
            private set;
        }

        public string APIKey
        {
            get;
            set;
        }

        /// <summary>
        /// Passes straight through to the HTTP client, so no value is stored here.
        /// </summary>
        public int Timeout
        {
            get { return this.HttpClient.GetTimeout(); }
            set { this.HttpClient.SetTimeout(value); }
        }

        public ICatalystServiceController AnalyticsServices
        {
            get;
            private set;
        }

        internal IHttpClient HttpClient { get; private set; }

        public void AddUserAgent(string productName, string version)
        {
            if (productName == null)
                throw new ArgumentNullException("productName");
            if (version == null)
                throw new ArgumentNullException("version");

            this.HttpClient.AddUserAgent(productName, version);
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Releases the HTTP client only when disposing is true, as it is from Dispose; with false
        /// nothing is released.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.HttpClient.Dispose();
            }
        }
    }
}
