using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace LorbeVio.Interface
{
    internal interface IEventsController
    {
        string SessionId { get; set; }
        EventHandler OnEventRecorded { get; set; }
        Task AddAsync(IEnumerable<IEvent> analyticsEvents);
        Task AddAsync(IEvent analyticsEvent);
        Task AppentEventStringAsync(string eventstring);
    }
}
