/*
 * Base analytics event serialized by Json.NET under short property names, with its timestamp
 * written as Unix milliseconds.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using LorbeVio.Interface;

namespace LorbeVio
{
    public class Event : IEvent
    {
        [JsonProperty(PropertyName = "group")]
        public string GroupName { get; set; }

        [JsonProperty(PropertyName = "event")]
        public string EventName { get; set; }

        [JsonProperty(PropertyName = "timestamp")]
        [JsonConverter(typeof(UnixMilliSecondsConverter))]
        public DateTimeOffset TimeOfEvent { get; internal set; }

        [JsonProperty(PropertyName = "sessionId")]
        public string SessionID { get; internal set; }


        /// <summary>
        /// Extension data: each entry is written as its own top-level JSON property next to group
        /// and event, and unknown properties found when reading are collected here.
        /// </summary>
        [JsonExtensionData]
        public IDictionary<string, JToken> AdditionalProperties { get; set; } = new Dictionary<string, JToken>();

       
        public Event()
        {
        }
    }
}
