/*
 * Describes a tracked event: its group and name, a read-only timestamp and session, and extra
 * JSON-valued properties.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json.Linq;

namespace LorbeVio.Interface
{
    public interface IEvent
    {
        string GroupName { get; set; }
        String EventName { get; set; }
        DateTimeOffset TimeOfEvent { get;  }
        String SessionID { get;}
        IDictionary<String, JToken> AdditionalProperties { get; set; }
    }
}
