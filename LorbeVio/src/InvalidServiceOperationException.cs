/*
 * Defines an exception that carries a service error code and an HTTP status code, and builds one
 * from a failed HttpResponseMessage. The three shorter constructors chain to the four-argument
 * one, filling in "Unknown error" as the message and null as the inner exception.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;

namespace LorbeVio
{
	public class InvalidServiceOperationException : InvalidOperationException
	{
		public InvalidServiceOperationException(string errorCode) 
			: this(errorCode, "Unknown error")
		{
		}

		public InvalidServiceOperationException(string errorCode, string message) 
			: this(errorCode, message, null)
		{
		}

		public InvalidServiceOperationException(string errorCode, Exception innerException) 
			: this(errorCode, "Unknown error", innerException)
		{
		}

		public InvalidServiceOperationException(string errorCode, string message, Exception innerException)
			: base(message, innerException)
		{
			ErrorCode = errorCode;
			
		}
		
		public string ErrorCode { get; private set; }

		/// <summary>
		/// Only code in this assembly can set it. FromResponse fills it from the response's status.
		/// </summary>
		public int StatusCode { get; internal set; }

		public static async Task<InvalidServiceOperationException> FromResponse(HttpResponseMessage response)
		{
			if (response == null)
            {
                throw new ArgumentNullException("response");
            }
			if (response.IsSuccessStatusCode)
            {
                throw new ArgumentException("!response.IsSuccessStatusCode", "response");
            }

			// The body is read when content exists and its length is not zero. An unknown (null)
			// length is still read.
			string payloadString = response.Content != null && response.Content.Headers.ContentLength != 0 ? await response.Content.ReadAsStringAsync().ConfigureAwait(false) : null;

			string payload = payloadString;
			string description = payload;
			string errorCode = "UNKNOWN";

			var jsonProperties = new Dictionary<string, object>();

			if (!string.IsNullOrWhiteSpace(payload))
			{
				try
				{
					JObject json = JObject.Parse(payload);
					if (json.Type == Newtonsoft.Json.Linq.JTokenType.Object)
					{
						// "errorcode" wins over "code". If neither is present, the error code
						// becomes null rather than staying "UNKNOWN".
						errorCode = json.Value<string>("errorcode") ?? json.Value<string>("code");
						description = json.Value<string>("message");

						foreach (var property in json)
						{
							// Each top-level JSON property is copied as a string and later placed
							// in exception.Data.
							jsonProperties.Add(property.Key, property.Value.ToString());
						}
					}
				}
				catch (Exception)
				{
					// ignore a de-serialization error here
				}
			}

			// A payload that isn't a JSON object keeps its raw text as the description and
			// "UNKNOWN" as the code. An empty description falls back to the text "Unknown error".
			var exception = new InvalidServiceOperationException(
				errorCode,
				string.IsNullOrWhiteSpace(description) ? string.Format(CultureInfo.InvariantCulture, "Unknown error", response.ReasonPhrase) : description)
			{
				StatusCode = (int)response.StatusCode
			};

			foreach (var property in jsonProperties)
			{
				exception.Data[property.Key] = property.Value;
			}

			return exception;
		}

		
		/// <summary>
		/// Appends the error code after the standard exception text.
		/// </summary>
		public override string ToString()
		{
			return base.ToString() + $"\n\tErrorCode: {ErrorCode}";
		}
	}
}
