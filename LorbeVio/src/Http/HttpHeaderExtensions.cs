using System.Net.Http.Headers;

namespace LorbeVio.Http
{
    public static class HttpHeaderExtensions
    {
        public static ProductInfoHeaderValue CreateProductInfoHeader(string product, string version)
        {
            return new ProductInfoHeaderValue(product, version);
        }
    }
}
