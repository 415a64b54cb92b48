/*
 * Stamps analytics events with the current UTC time and the session id, serializes each to one
 * line of JSON, and appends the result to the log file through the file cache. A batch is joined
 * with newlines into a single write. Every write goes through AddLineToLogFile, which checks that
 * the log file is valid and then holds a static one-slot semaphore, so writes from all instances
 * run one at a time. OnEventRecorded fires only when a write reports success, and exceptions are
 * logged rather than rethrown.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using LorbeVio.Interface;
using Newtonsoft.Json;

namespace LorbeVio
{
    internal class EventsController : IEventsController
    {
        public string SessionId { get; set; }
        /// <summary>
        /// Raised after each successful write, whether of a batch, a single event or a raw string.
        /// It is not raised on failure.
        /// </summary>
        public EventHandler OnEventRecorded { get; set; }

        public EventsController(IFileCache fileCache)
        {
            _fileCache = fileCache;
        }

        public async Task AddAsync(IEnumerable<IEvent> analyticsEvents)
        {
            // An empty batch writes nothing and raises no event.
            if (analyticsEvents.Any())
            {
                try
                {
                    List<string> events = new List<string>();
                    foreach (IEvent _event in analyticsEvents)
                    {
                        // Each event is stamped before it is serialized, so the time and session
                        // id appear in the JSON.
                        ConvertToWritableEvent(_event);
                        events.Add(GetStringFormForEvent(_event));
                    }
                    // Lines are joined without a trailing newline. AddLineToLogFile's default
                    // append=false makes the writer add the final line terminator.
                    var eventList = string.Join(Environment.NewLine, events);
                    var result = await AddLineToLogFile(eventList);
                    if (result)
                        OnEventRecorded?.Invoke(this, new EventArgs());
                }
                catch (Exception e)
                {
                    Logger.Instance.Log($"Exception while writing bulk events {e.Message}", System.Diagnostics.TraceEventType.Critical);
                }
            }
        }

        public async Task AddAsync(IEvent analyticsEvent)
        {
            try
            {
                ConvertToWritableEvent(analyticsEvent);
                var result = await AddLineToLogFile(GetStringFormForEvent(analyticsEvent));
                if (result)
                    OnEventRecorded?.Invoke(this, new EventArgs());
            }
            catch (Exception e)
            {
                Logger.Instance.Log($"Error when Adding Single Event {e.Message}", System.Diagnostics.TraceEventType.Critical);
            }
        }

        private string GetStringFormForEvent(IEvent _event)
        {
            // With no indentation, each event stays on one line, and null properties are left out
            // of the output.
            return JsonConvert.SerializeObject(_event, Formatting.None, new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore });
        }

        /// <summary>
        /// Both casts require the event to be an Event. Any other IEvent throws here, and the whole
        /// AddAsync call ends in its catch block. The writer parameter is not read.
        /// </summary>
        private void ConvertToWritableEvent(IEvent analyticsEvent, StreamWriter writer = null)
        {
            (analyticsEvent as Event).TimeOfEvent = DateTimeOffset.UtcNow;
            (analyticsEvent as Event).SessionID = SessionId;
        }

        async Task<bool> AddLineToLogFile(string content, bool append = false)
        {
            var success = false;
            // When the file can't be created, the method returns false without waiting on the
            // lock.
            if (_fileCache.IsLogFileValid())
            {
                await _writeLock.WaitAsync();
                try
                {
                    // The append flag is passed through unchanged. In FileCache, true writes the
                    // content as-is and false adds a line terminator.
                    success = await _fileCache.AppendFileContents(append, content);
                }
                catch (Exception e)
                {
                    success = false;
                    Logger.Instance.Log($"Exception when writing file {e.Message}", System.Diagnostics.TraceEventType.Error);
                }
                finally
                {
                    // Released in finally, so a failed write can't leave later writers blocked.
                    _writeLock.Release();
                }

            }
            return success;
        }

        public async Task AppentEventStringAsync(string eventstring)
        {
            // Passing true means no newline is added. The caller's string must carry its own line
            // breaks.
            var result  = await AddLineToLogFile(eventstring, true);
            if (result)
            {
                OnEventRecorded?.Invoke(this, new EventArgs());
            }
        }

        /// <summary>
        /// Static, so it serializes writes across every EventsController instance in the process.
        /// </summary>
        static SemaphoreSlim _writeLock = new SemaphoreSlim(1, 1);
        IFileCache _fileCache;
    }
}
