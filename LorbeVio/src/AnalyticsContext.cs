/*
 * Runs an analytics session around an event store and uploads its cached log file from time to
 * time. The constructor connects the EventsController, the tracker's app-state and raised-event
 * callbacks, and a one-shot auto-sync timer that rearms itself after each sync. Coming to the
 * foreground starts a session with a batch of device events. Going to the background, or thirty
 * idle minutes, ends the session and clears SessionId, and any later added event opens a new one
 * through EnsurePrerequisiteToAddEvent. Every recorded event restarts the idle timer, while
 * SyncAnalyticsData moves the cache file to a temporary path for upload and appends its contents
 * back into the store if the upload fails after the move.
 */
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using System.Threading.Tasks;
using LorbeVio.Interface;
using System.Timers;
using System.Net.Http;
using System.IO;
using LorbeVio.Constants;
using LorbeVio.Platforms.Mobile;
using LorbeVio.Events;

namespace LorbeVio
{
    public class AnalyticsContext : IDisposable, IAnalyticsContext
    {
        private IAnalyticsSyncClient _client;


        /// <summary>
        /// Guards SyncAnalyticsData so that a call made while an upload is running returns false
        /// instead of starting a second one. The finally block there clears it.
        /// </summary>
        private bool isSynchingFile = false;
        Timer _idleTimer;
        /// <summary>
        /// Idle timeout in seconds. The timers take milliseconds, so 1800 becomes 1,800,000 ms, and
        /// a session ends after thirty minutes with no recorded event.
        /// </summary>
        private static int _idleTimeInterval = 1800;
        private IFileCache _fileCache;
        /// <summary>
        /// One-shot timer that drives periodic sync. Its handler restarts it only after a sync has
        /// finished, so timer-driven syncs do not overlap.
        /// </summary>
        Timer _autoSyncTimer;
        /// <summary>
        /// Only runs Clean, which stops and drops both timers and detaches the raised-event and
        /// recorded-event handlers.
        /// </summary>
        public void Dispose()
        {
            Clean();
        }

        /// <summary>
        /// Null while no session is open: before the first session starts, after an idle timeout,
        /// and after the app goes to the background.
        /// </summary>
        public string SessionId { get => Events.SessionId; }

        internal IEventsController Events { get; }
        public String ApplicationName { get; set; }

        /// <summary>
        /// Seconds between timer-driven syncs. It is read again each time the timer is rearmed, so
        /// a change takes effect from the next cycle.
        /// </summary>
        public int SyncTimeInterval { get; set; }
        public IDeviceEventTracker DeviceEventTracker { get; set; }
        /// <summary>
        /// Start times of visible pages, keyed by page.ToString(), so two pages with the same
        /// string share one entry.
        /// </summary>
        private Dictionary<string, ScreenTime> pageLookup = new Dictionary<string, ScreenTime>();

        /// <summary>
        /// autoSyncInterval is in seconds, and the default of 240 gives a timer interval of 240,000
        /// ms. Auto tracking and the sync timer start here, before the app-state and raised-event
        /// handlers are attached.
        /// </summary>
        public AnalyticsContext(IFileCache fileCache, IAnalyticsSyncClient client, IDeviceEventTracker tracker, int autoSyncInterval=240)
        {
            _fileCache = fileCache;
            _client = client;
            Events = new EventsController(fileCache);
            // Subscribing here lets every recorded event push the idle deadline back, whichever
            // path added the event.
            Events.OnEventRecorded += OnEventRecorded;
            DeviceEventTracker = tracker;
            DeviceEventTracker.StartAutoTracking();
            SyncTimeInterval = autoSyncInterval;
            StartSyncTimer();
            DeviceEventTracker.OnAppStateChanged += OnAppStateChanged;
            DeviceEventTracker.DeviceDidRaiseEvent += DeviceDidRaiseEvent;
        }

        /// <summary>
        /// Opens a session lazily when an event arrives and none is open. If session tracking is
        /// off, RecordSessionStart sets no id, so SessionId stays null, this branch runs again on
        /// each later event, and the idle timer is restarted each time.
        /// </summary>
        async Task EnsurePrerequisiteToAddEvent()
        {
            if(Events.SessionId == null)
            {
                await RecordSessionStart();
                StartIdleTimer();
            }
        }
        private void OnEventRecorded(object sender, EventArgs arg)
        {
            ResetIdleTimer();
        }
        /// <summary>
        /// async void because it is an event handler, so exceptions thrown here are not returned to
        /// the tracker that raised the event.
        /// </summary>
        private async void OnAppStateChanged(object sender, AppStateChangedArg arg)
        {
            if (arg.NewState == AppState.ForeGround)
            {
                // Checked before the new session's events are recorded, so the sync below runs
                // only when a cache file already existed before this return to the foreground.
                var oldfileExist = _fileCache.FileExists(_fileCache.FilePath());
                List<IEvent> newEvents = null;
                if(arg.PlatformEvents != null)
                {
                    newEvents = new List<IEvent>(arg.PlatformEvents);
                }

                await RecordSessionStart(newEvents);
                StartIdleTimer();
                if (oldfileExist)
                {
                    await SyncAnalyticsData();
                }
                if (DeviceEventTracker.AutoTrackingOptions.ShouldTrackIp)
                {
                    await SyncUserIp();
                }

            }
            else
            {
                // The order matters. The end events are added while SessionId still holds the
                // ending session, then the id is cleared so the next event opens a new session,
                // and then the data is synced.
                await RecordSessionEndEvent();
                StopIdelTimer();
                Events.SessionId = null; //deallocating the sessionId
                await SyncAnalyticsData();
            }
        }

        /// <summary>
        /// Builds the opening batch in this order: session start (tagged with network on or off),
        /// device info, connectivity, battery, any platform events, and then a user IP event when
        /// IP tracking is on and an IP is already known. Does nothing when session tracking is off.
        /// </summary>
        private async Task RecordSessionStart(List<IEvent> platformEvents = null)
        {
            if (DeviceEventTracker.AutoTrackingOptions.ShouldTrackSession)
            {
                Logger.Instance.Log("App foregrounded", System.Diagnostics.TraceEventType.Information);

                var sessionStartEvent = new SessionStartEvent(DeviceEventTracker.SystemInformation);
                var networkStatus = DeviceEventTracker.SystemInformation.IsNetworkConnected ? EventValue.NetworkOnName : EventValue.NetworkOffName;
                sessionStartEvent.AdditionalProperties.Add(EventKey.Network_Status, networkStatus);

                DeviceInfoEvent deviceInfoEvent = new DeviceInfoEvent(DeviceEventTracker.SystemInformation);
                ConnectivityEvent connectivity = new ConnectivityEvent(DeviceEventTracker.SystemInformation);
                BatteryEvent battery = new BatteryEvent(DeviceEventTracker.SystemInformation);
                var events = new List<IEvent> { sessionStartEvent, deviceInfoEvent, connectivity, battery };

                if(platformEvents != null)
                {
                    platformEvents.ForEach(_event => { events.Add(_event); } );
                }

                if(DeviceEventTracker.AutoTrackingOptions.ShouldTrackIp && DeviceEventTracker.SystemInformation.UserIp != null)
                {
                    events.Add(new UserIpEvent(DeviceEventTracker.SystemInformation.UserIp, DeviceEventTracker.SystemInformation));
                }

                // A fresh id is set before AddAsync is awaited, so the new id is already in place
                // when the batch is added.
                Events.SessionId = Guid.NewGuid().ToString();

                await Events.AddAsync(events);
            }

        }

        /// <summary>
        /// Adds connectivity, battery and then the session-stop event as one batch. Nothing is
        /// added when session tracking is off.
        /// </summary>
        private async Task RecordSessionEndEvent()
        {
            if (DeviceEventTracker.AutoTrackingOptions.ShouldTrackSession)
            {
                Event sessionStopEvent = new Event();
                sessionStopEvent.EventName = EventValue.SessionStop;
                sessionStopEvent.GroupName = EventValue.SessionGroup;

                ConnectivityEvent connectivity = new ConnectivityEvent(DeviceEventTracker.SystemInformation);
                BatteryEvent battery = new BatteryEvent(DeviceEventTracker.SystemInformation);
                var events = new List<IEvent> { connectivity, battery, sessionStopEvent };

                await Events.AddAsync(events);
            }
        }

        /// <summary>
        /// Handles events raised by the tracker, including page screen times from ObservePageTime,
        /// and opens a session first if none is open.
        /// </summary>
        private async void DeviceDidRaiseEvent(object sender, DeviceEventArg arg)
        {
            await EnsurePrerequisiteToAddEvent();
            await Events.AddAsync(arg.Events);
            Logger.Instance.Log("Custom event added", System.Diagnostics.TraceEventType.Information);
        }



        /// <summary>
        /// Creates the timer only once, and later calls do nothing while it exists. With AutoReset
        /// off it fires once, and OnAustoSyncTimerElapsed rearms it.
        /// </summary>
        private void StartSyncTimer()
        {
            if (_autoSyncTimer == null)
            {
                _autoSyncTimer = new Timer();
                _autoSyncTimer.Elapsed += OnAustoSyncTimerElapsed;
                _autoSyncTimer.Interval = (SyncTimeInterval * 1000);
                _autoSyncTimer.AutoReset = false;
                _autoSyncTimer.Start();
            }
        }

        /// <summary>
        /// Public adds go through EnsurePrerequisiteToAddEvent, so adding an event is what reopens
        /// a session after an idle timeout.
        /// </summary>
        public async Task AddEventAsync(IEvent analyticsEvent)
        {
            await EnsurePrerequisiteToAddEvent();
            await Events.AddAsync(analyticsEvent);
            Logger.Instance.Log("Event Added", System.Diagnostics.TraceEventType.Information);

        }

        public async Task AddEventsAsync(List<IEvent> events)
        {
            await EnsurePrerequisiteToAddEvent();
            await Events.AddAsync(events);
            Logger.Instance.Log("Event Added", System.Diagnostics.TraceEventType.Information);

        }

        /// <summary>
        /// Restarts the existing timer from a full interval, or creates it on first use. Because
        /// AutoReset is off, it fires once per start.
        /// </summary>
        private void StartIdleTimer()
        {
            if (_idleTimer != null)
            {
                _idleTimer.Stop();
                _idleTimer.Interval = (_idleTimeInterval * 1000);
                _idleTimer.Start();
            }
            else
            {
                _idleTimer = new Timer();
                _idleTimer.Elapsed += OnIdleTimerElapsed;
                _idleTimer.Interval = (_idleTimeInterval * 1000);
                _idleTimer.AutoReset = false;
                _idleTimer.Start();
            }
        }

        /// <summary>
        /// Unlike StartIdleTimer, this does not create the timer, so events recorded before any
        /// StartIdleTimer call do not start idle tracking.
        /// </summary>
        private void ResetIdleTimer()
        {
            if (_idleTimer != null)
            {
                Logger.Instance.Log("Idle Timer reset", System.Diagnostics.TraceEventType.Information);
                _idleTimer.Stop();
                _idleTimer.Interval = (_idleTimeInterval * 1000);
                _idleTimer.Start();
            }
        }

        private void StopIdelTimer()
        {

            if (_idleTimer != null)
            {
                _idleTimer.Stop();
            }
        }

        /// <summary>
        /// Returns false at once when the device reports no network. Otherwise it returns the
        /// result of SyncAnalyticsData, which is also false when a sync is already running or there
        /// is no cache file.
        /// </summary>
        public async Task<bool> SyncLogFile()
        {
            if (!DeviceEventTracker.SystemInformation.IsNetworkConnected)
                return false;

            return await SyncAnalyticsData();
        }

        /// <summary>
        /// The idle timer is created by the first StartIdleTimer call, so it may still be null
        /// here, hence the null-conditional calls.
        /// </summary>
        public void Clean()
        {
            Logger.Instance.Log("The event cleaned", System.Diagnostics.TraceEventType.Information);
            DeviceEventTracker.DeviceDidRaiseEvent -= DeviceDidRaiseEvent;
            Events.OnEventRecorded -= OnEventRecorded;
            _autoSyncTimer.Stop();
            _autoSyncTimer.Dispose();
            _autoSyncTimer = null;
            _idleTimer?.Stop();
            _idleTimer?.Dispose();
            _idleTimer = null;
        }

        /// <summary>
        /// Runs on a timer thread. The timer reference is copied after the sync because Clean may
        /// have nulled it in the meantime, and in that case the timer is not rearmed.
        /// </summary>
        private async void OnAustoSyncTimerElapsed(object source, ElapsedEventArgs e)
        {
            Logger.Instance.Log("Timer fired", System.Diagnostics.TraceEventType.Information);
            await SyncAnalyticsData();
            var syncTimer = _autoSyncTimer;
            if (syncTimer == null)
                return;
            syncTimer.Interval = ((SyncTimeInterval * 1000));
            syncTimer.Start();
        }

        /// <summary>
        /// Fires once after thirty idle minutes and ends the session the same way going to the
        /// background does: end events, timer stop, id cleared, then a sync.
        /// </summary>
        private async void OnIdleTimerElapsed(object source, ElapsedEventArgs e)
        {
            Logger.Instance.Log("Idle timer fired", System.Diagnostics.TraceEventType.Information);
            await RecordSessionEndEvent();
            StopIdelTimer();
            Events.SessionId = null; //deallocating the sessionId
            await SyncAnalyticsData();
        }

        /// <summary>
        /// Asks the server for the client IP on a background task. UserIp changes only for a
        /// non-null reply that differs from the stored value, and a UserIpEvent is added only while
        /// a session is open. For example, a stored null and a returned address give an update plus
        /// an event, while an identical reply does nothing.
        /// </summary>
        private async Task SyncUserIp()
        {
            if (DeviceEventTracker.SystemInformation.IsNetworkConnected) {
               await Task.Run(async () =>
                {
                    Logger.Instance.Log("Before Calling GetClientIpAsync", System.Diagnostics.TraceEventType.Information);
                    var userIp = await _client.AnalyticsServices.GetClientIpAsync();

                    if (userIp != null && !string.Equals(DeviceEventTracker.SystemInformation.UserIp, userIp))
                    {
                        DeviceEventTracker.SystemInformation.UserIp = userIp;
                        if (Events.SessionId != null)
                        {
                            await Events.AddAsync(new UserIpEvent(userIp, DeviceEventTracker.SystemInformation));
                        }

                    }
                });               
            }
        }

        /// <summary>
        /// Returns true only when the upload reports success. The flag check and the file-existence
        /// check come first, so no temporary path is derived when there is nothing to send.
        /// </summary>
        private async Task<bool> SyncAnalyticsData()
        {
            if (isSynchingFile)
            {
                Logger.Instance.Log("Sync already in progress", System.Diagnostics.TraceEventType.Warning);
                return false; // Do not initiate sync. If file cache is already being uploaded to the server. 
            }

            if (!_fileCache.FileExists(_fileCache.FilePath()))
            {
                Logger.Instance.Log("Logfile not found", System.Diagnostics.TraceEventType.Warning);
                return false;
            }

            isSynchingFile = true;
            Logger.Instance.Log("Sync About to start", System.Diagnostics.TraceEventType.Information);
            string tempFilePath;
            try {
                // The temporary path is derived from the device identifier. A failure here clears
                // the flag directly because the finally block below has not been entered yet.
                tempFilePath = _fileCache.getHasedFilePath(DeviceEventTracker.SystemInformation.GetIdentifier());
            } catch(Exception e)
            {
                Logger.Instance.Log($"Exception while copying file {e}", System.Diagnostics.TraceEventType.Information);
                isSynchingFile = false;
                return false;
            }

            bool isSucess = false;
         
            try
            {
                Logger.Instance.Log("Before pushing file", System.Diagnostics.TraceEventType.Information);
                bool isFileMoved = false;
                // Passed to the upload call, which invokes it only after an upload URL has been
                // obtained. It moves the cache file to the temporary path and records whether the
                // move happened, so the failure branch knows where the data now is.
                Func<bool> pushFile = () =>
                {
                    try
                    {
                        this._fileCache.MoveFile(tempFilePath);
                        isFileMoved = true;
                    }
                    catch (Exception e)
                    {
                        Logger.Instance.Log($"Error while moving the log file {e.Message}", System.Diagnostics.TraceEventType.Information);
                        return false;
                    }

                    return true;
                };

                isSucess = await _client.AnalyticsServices.SyncLogFileAsync(tempFilePath, pushFile, ApplicationName);

                Logger.Instance.Log($"File Pushed {isSucess}", System.Diagnostics.TraceEventType.Information);

                // On success the uploaded copy is deleted; pushFile had already moved the cache
                // file away.
                if (isSucess)
                {
                    _fileCache.Delete(tempFilePath);
                    Logger.Instance.Log("Sync sucess and copied file deleted", System.Diagnostics.TraceEventType.Information);

                }
                else if (isFileMoved)
                {
                    // Reached when the upload failed after the move. The temporary file's text is
                    // appended back into the event store and the copy is deleted, so those events
                    // go out on a later sync. If the move never happened, the cache file is
                    // untouched and nothing needs restoring.
                    Logger.Instance.Log("File Sync Failed", System.Diagnostics.TraceEventType.Warning);

                    try
                    {
                        string filecontent;
                        using (FileStream stream = new FileStream(tempFilePath, FileMode.Open, FileAccess.Read, FileShare.Read, 65536, (FileOptions)0x20000000 | FileOptions.SequentialScan))
                        {
                            using (StreamReader reader = new StreamReader(stream))
                            {

                                filecontent = reader.ReadToEnd();
                            }
                        }
                        await Events.AppentEventStringAsync(filecontent);
                        _fileCache.Delete(tempFilePath);
                    }
                    catch (Exception e)
                    {
                        // If reading or re-appending fails, the temporary file stays where it is
                        // and its events are not returned to the store.
                        Logger.Instance.Log($"Analytics data lost when synching {e.Message}", System.Diagnostics.TraceEventType.Error);
                    }
                }
            }
            catch (Exception e)
            {
                Logger.Instance.Log($"exception while deleting the synched file {e.Message}", System.Diagnostics.TraceEventType.Error);
            }
            finally
            {
                // Cleared on every path after the flag was set, including exceptions, so later
                // syncs are not blocked.
                isSynchingFile = false;
            }

            return isSucess;
        }

        /// <summary>
        /// Only a MobileDeviceEventTracker can observe touch points; with any other tracker this
        /// does nothing.
        /// </summary>
        public void ObserveHeatMap(Page page)
        {
            if (DeviceEventTracker is MobileDeviceEventTracker)
                (DeviceEventTracker as MobileDeviceEventTracker).ObservePageTouchPoints(page);
        }

        /// <summary>
        /// Each call attaches a new pair of handlers. If a page is observed twice, the second
        /// Disappearing handler finds the entry already removed, so one screen-time event is still
        /// raised.
        /// </summary>
        public void ObservePageTime(Page page)
        {
            page.Appearing += (object o, EventArgs e) =>
            {
                Logger.Instance.Log("Page Time Appearing Callback", System.Diagnostics.TraceEventType.Information);

                string pageName = page.ToString();
                if (pageLookup.TryGetValue(pageName, out ScreenTime screenTime))
                {
                    // A repeated Appearing before Disappearing just moves the start time forward.
                    screenTime.StartTime = ((DateTimeOffset)(DateTime.Now)).ToUnixTimeMilliseconds();
                }
                else
                {
                    screenTime = new ScreenTime();
                    screenTime.StartTime = ((DateTimeOffset)(DateTime.Now)).ToUnixTimeMilliseconds();
                    pageLookup[pageName] = screenTime;
                }
            };

            page.Disappearing += (object o, EventArgs e) =>
            {
                Logger.Instance.Log("Page Time Disappearing Callback", System.Diagnostics.TraceEventType.Information);
                string pageName = page.ToString();
                if (pageLookup.TryGetValue(pageName, out ScreenTime value))
                {
                    long endTime = ((DateTimeOffset)(DateTime.Now)).ToUnixTimeMilliseconds();
                    // Duration in milliseconds: appearing at 1,000 and disappearing at 4,500 gives
                    // 3,500.
                    long duration = endTime - value.StartTime;
                    ScreenTimeEvent _event = new ScreenTimeEvent(pageName, "Page", duration);
                    // Removed so that a Disappearing without a fresh Appearing raises nothing.
                    pageLookup.Remove(pageName);

                    var events = new List<IEvent> { _event };
                    // Raised through the tracker's event rather than added directly, so it passes
                    // through DeviceDidRaiseEvent and opens a session if none is open. The ?.
                    // skips the call once no handler is attached, for example after Clean.
                    DeviceEventTracker.DeviceDidRaiseEvent?.Invoke(this, new DeviceEventArg { Events = events });
                }
            };
         }

    }
}
