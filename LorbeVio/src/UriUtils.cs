/*
 * Helpers for building URLs: adding a trailing slash to a string or Uri, building an escaped query
 * string from key/value pairs, and attaching a query to a path.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace LorbeVio
{
	public static class UriUtils
	{
		const char Slash = '/';

		public static string CanonicalizeUri (string uri)
		{
			// Null or whitespace input is returned unchanged.
			if (!string.IsNullOrWhiteSpace(uri))
			{
				if (!uri.EndsWith(Slash.ToString(), StringComparison.Ordinal))
					uri += "/";
			}
			return uri;
		}
		public static Uri CanonicalizeUri (Uri uri)
		{
			if (uri != null)
			{
				if (!uri.AbsoluteUri.EndsWith(Slash.ToString(), StringComparison.Ordinal))
					uri = new Uri(uri.AbsoluteUri + "/");
			}
			return uri;
		}

		public static string GetQueryString(IEnumerable<KeyValuePair<string, string>> parameters)
		{
			var builder = new StringBuilder();

            if (parameters != null && parameters.Any())
            {
                // The first pair has no separator and every later pair starts with "&", so {a:"1",
                // b:"x y"} gives "a=1&b=x%20y".
                var format = @"{0}={1}";

                foreach (var kvp in parameters)
                {
                    var key = Uri.EscapeDataString(kvp.Key);
                    var value = Uri.EscapeDataString(kvp.Value);

                    builder.AppendFormat(CultureInfo.InvariantCulture, format, key, value);

                    format = "&{0}={1}";
                }
            }

            return builder.ToString();
		}

		public static string AppendQuery(string path, string queryString)
		{
			if (!string.IsNullOrEmpty(queryString))
			{
				// A leading '?' on the query is dropped. For example, "/items?x=1" with "?y=2"
				// becomes "/items?x=1&y=2", and "/items" with "y=2" becomes "/items?y=2".
				path = string.Format(
					CultureInfo.InvariantCulture, path.Contains("?") ? "{0}&{1}" : "{0}?{1}", path, queryString.TrimStart('?'));
			}
            return path;
		}
	}
}
