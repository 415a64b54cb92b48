/*
 * Converts the library's own HttpMethod enum to the matching System.Net.Http.HttpMethod instance,
 * one case per verb.
 */
using LorbeVio.Http;

namespace LorbeVio
{
    public static class HttpMethodExtension
    {
        public static System.Net.Http.HttpMethod ToSystemHTTPMethod(this HttpMethod method)
        {
            // Get is the starting value, so any enum value outside the seven listed cases maps to
            // Get.
            var systemMethod = System.Net.Http.HttpMethod.Get;
            switch (method)
            {
                case HttpMethod.Delete:
                    systemMethod = System.Net.Http.HttpMethod.Delete;
                    break;
                case HttpMethod.Put:
                    systemMethod = System.Net.Http.HttpMethod.Put;
                    break;
                case HttpMethod.Post:
                    systemMethod = System.Net.Http.HttpMethod.Post;
                    break;
                case HttpMethod.Get:
                    systemMethod = System.Net.Http.HttpMethod.Get;
                    break;
                case HttpMethod.Options:
                    systemMethod = System.Net.Http.HttpMethod.Options;
                    break;
                case HttpMethod.Trace:
                    systemMethod = System.Net.Http.HttpMethod.Trace;
                    break;
                case HttpMethod.Head:
                    systemMethod = System.Net.Http.HttpMethod.Head;
                    break;
            }
            return systemMethod;
            
        }
    }
}
