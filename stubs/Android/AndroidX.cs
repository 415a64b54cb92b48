// Stands in for the AndroidX libraries the app calls: Core (notifications, colours, file provider), Work, Lifecycle and Concurrent.Futures.
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Google.Common.Util.Concurrent;
using Java.Util.Concurrent;

namespace AndroidX.Core.App
{
    public static class NotificationCompat
    {
        public abstract class Style : Java.Lang.Object
        {
        }

        public class BigTextStyle : Style
        {
            public string Text { get; private set; }

            public BigTextStyle BigText(string cs)
            {
                Text = cs;
                return this;
            }
        }

        /// <summary>A button on a notification.</summary>
        public class Action : Java.Lang.Object
        {
            public string Title { get; private set; }

            public PendingIntent ActionIntent { get; private set; }

            public sealed class Builder : Java.Lang.Object
            {
                readonly Action _action = new Action();

                public Builder(int icon, string title, PendingIntent intent)
                {
                    _action.Title = title;
                    _action.ActionIntent = intent;
                }

                public Action Build()
                {
                    return _action;
                }
            }
        }

        /// <summary>Builds a notification with its title, text, tap intent and buttons.</summary>
        public class Builder : Java.Lang.Object
        {
            readonly List<Action> _actions = new List<Action>();
            string _title;
            string _text;
            PendingIntent _contentIntent;

            public Builder(Context context, string channelId)
            {
            }

            public Builder SetContentTitle(string title)
            {
                _title = title;
                return this;
            }

            public Builder SetContentText(string text)
            {
                _text = text;
                return this;
            }

            public Builder SetSmallIcon(int icon)
            {
                return this;
            }

            public Builder SetContentIntent(PendingIntent intent)
            {
                _contentIntent = intent;
                return this;
            }

            public Builder SetOnlyAlertOnce(bool onlyAlertOnce)
            {
                return this;
            }

            public Builder SetStyle(Style style)
            {
                return this;
            }

            public Builder SetColor(int argb)
            {
                return this;
            }

            public Builder SetDefaults(int defaults)
            {
                return this;
            }

            public Builder AddAction(Action action)
            {
                _actions.Add(action);
                return this;
            }

            public Notification Build()
            {
                return new Notification { Title = _title, Text = _text, ContentIntent = _contentIntent, Actions = _actions.ToArray() };
            }
        }
    }
}

namespace AndroidX.Core.Content
{
    public static class ContextCompat
    {
        /// <summary>The stand-in has no resource table: every colour resource reads as transparent.</summary>
        public static int GetColor(Context context, int id)
        {
            return Android.Graphics.Color.Transparent;
        }
    }

    public class FileProvider : Java.Lang.Object
    {
        /// <summary>
        /// A content URI for a file the app shares, whether or not the file exists yet.
        /// </summary>
        public static Android.Net.Uri GetUriForFile(Context context, string authority, Java.IO.File file)
        {
            return new Android.Net.Uri("content://" + authority + "/" + Uri.EscapeDataString(file.AbsolutePath.TrimStart('/')));
        }
    }
}

namespace AndroidX.Concurrent.Futures
{
    public static class CallbackToFutureAdapter
    {
        public static IListenableFuture GetFuture(IResolver callback)
        {
            var completer = new Completer();
            completer.Tag = callback.AttachCompleter(completer);
            return completer;
        }

        public interface IResolver
        {
            Java.Lang.Object AttachCompleter(Completer p0);
        }

        /// <summary>Completes the future it belongs to; the first result wins.</summary>
        public sealed class Completer : Java.Lang.Object, IListenableFuture
        {
            readonly TaskCompletionSource<Java.Lang.Object> _result = new TaskCompletionSource<Java.Lang.Object>();

            internal Completer()
            {
            }

            internal Java.Lang.Object Tag { get; set; }

            internal Task<Java.Lang.Object> Task => _result.Task;

            public bool Set(Java.Lang.Object value)
            {
                return _result.TrySetResult(value);
            }
        }
    }
}

namespace AndroidX.Lifecycle
{
    public interface ILifecycleObserver
    {
    }

    /// <summary>
    /// The lifecycle of the app's process: started while any activity is started, resumed while
    /// any is resumed.
    /// </summary>
    public sealed class ProcessLifecycleOwner : Java.Lang.Object
    {
        static readonly ProcessLifecycleOwner _instance = new ProcessLifecycleOwner();
        readonly LifecycleRegistry _lifecycle = new LifecycleRegistry();
        int _started;
        int _resumed;

        public static ProcessLifecycleOwner Get() => _instance;

        public Lifecycle Lifecycle => _lifecycle;

        internal static void ActivityStarted()
        {
            if (++_instance._started == 1)
            {
                _instance._lifecycle.MoveTo(LifecycleRegistry.Started);
            }
        }

        internal static void ActivityResumed()
        {
            if (++_instance._resumed == 1)
            {
                _instance._lifecycle.MoveTo(LifecycleRegistry.Resumed);
            }
        }

        internal static void ActivityPaused()
        {
            if (--_instance._resumed == 0)
            {
                _instance._lifecycle.MoveTo(LifecycleRegistry.Started);
            }
        }

        internal static void ActivityStopped()
        {
            if (--_instance._started == 0)
            {
                _instance._lifecycle.MoveTo(LifecycleRegistry.Created);
            }
        }
    }

    /// <summary>
    /// Keeps the state and tells each observer of every event on the way to a new state, by calling
    /// its methods marked with that event's attribute. A new observer is first brought up to the
    /// current state; adding one twice changes nothing.
    /// </summary>
    sealed class LifecycleRegistry : Lifecycle
    {
        internal const int Created = 1;
        internal const int Started = 2;
        internal const int Resumed = 3;

        readonly List<ILifecycleObserver> _observers = new List<ILifecycleObserver>();
        int _state = Created;

        public override void AddObserver(ILifecycleObserver observer)
        {
            if (_observers.Contains(observer))
            {
                return;
            }
            _observers.Add(observer);
            for (var state = Created; state <= _state; state++)
            {
                Dispatch(observer, UpEvent(state));
            }
        }

        internal void MoveTo(int state)
        {
            while (_state != state)
            {
                var eventType = _state < state ? UpEvent(++_state) : DownEvent(_state--);
                foreach (var observer in _observers.ToArray())
                {
                    Dispatch(observer, eventType);
                }
            }
        }

        static Type UpEvent(int state)
        {
            return state == Created ? typeof(Event.OnCreateAttribute) : state == Started ? typeof(Event.OnStartAttribute) : typeof(Event.OnResumeAttribute);
        }

        // Leaving resumed is a pause, which nothing observes here; leaving started is a stop.
        static Type DownEvent(int state)
        {
            return state == Started ? typeof(Event.OnStopAttribute) : null;
        }

        static void Dispatch(ILifecycleObserver observer, Type eventType)
        {
            if (eventType == null)
            {
                return;
            }
            foreach (var method in observer.GetType().GetMethods(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic))
            {
                if (method.IsDefined(eventType, false))
                {
                    method.Invoke(observer, null);
                }
            }
        }
    }

    public abstract class Lifecycle : Java.Lang.Object
    {
        public abstract void AddObserver(ILifecycleObserver observer);

        public sealed class Event : Java.Lang.Object
        {
            [AttributeUsage(AttributeTargets.Method)]
            public sealed class OnCreateAttribute : Attribute
            {
            }

            [AttributeUsage(AttributeTargets.Method)]
            public sealed class OnStartAttribute : Attribute
            {
            }

            [AttributeUsage(AttributeTargets.Method)]
            public sealed class OnResumeAttribute : Attribute
            {
            }

            [AttributeUsage(AttributeTargets.Method)]
            public sealed class OnStopAttribute : Attribute
            {
            }
        }
    }
}

namespace AndroidX.Work
{
    public enum NetworkType
    {
        Connected
    }

    public enum BackoffPolicy
    {
        Linear
    }

    public enum ExistingPeriodicWorkPolicy
    {
        Replace
    }

    public sealed class WorkerParameters : Java.Lang.Object
    {
    }

    public abstract class ListenableWorker : Java.Lang.Object
    {
        protected ListenableWorker(Context appContext, WorkerParameters workerParams)
        {
        }

        public abstract IListenableFuture StartWork();

        public class Result : Java.Lang.Object
        {
            Result(bool retry)
            {
                Retry = retry;
            }

            internal bool Retry { get; }

            public static Result InvokeSuccess() => new Result(false);

            public static Result InvokeFailure() => new Result(false);

            public static Result InvokeRetry() => new Result(true);
        }
    }

    public sealed class Constraints : Java.Lang.Object
    {
        internal bool NetworkRequired { get; private set; }

        /// <summary>Met now: a work that needs a network runs only while the phone is on one.</summary>
        internal bool AreMet => !NetworkRequired || Android.StandInDevice.ConnectedSsid != null;

        public sealed class Builder : Java.Lang.Object
        {
            readonly Constraints _constraints = new Constraints();

            public Builder SetRequiredNetworkType(NetworkType networkType)
            {
                _constraints.NetworkRequired = true;
                return this;
            }

            public Constraints Build()
            {
                return _constraints;
            }
        }
    }

    public sealed class PeriodicWorkRequest : Java.Lang.Object
    {
        internal Type WorkerClass { get; private set; }

        internal TimeSpan RepeatInterval { get; private set; }

        internal Constraints Constraints { get; private set; } = new Constraints();

        internal TimeSpan BackoffDelay { get; private set; } = TimeSpan.FromSeconds(30);

        static TimeSpan Span(long duration, TimeUnit unit)
        {
            return unit == TimeUnit.Minutes ? TimeSpan.FromMinutes(duration) : TimeSpan.FromSeconds(duration);
        }

        public sealed class Builder : Java.Lang.Object
        {
            readonly PeriodicWorkRequest _request = new PeriodicWorkRequest();

            public Builder(Type workerClass, long repeatInterval, TimeUnit repeatIntervalTimeUnit)
            {
                _request.WorkerClass = workerClass;
                _request.RepeatInterval = Span(repeatInterval, repeatIntervalTimeUnit);
            }

            public Builder AddTag(string tag)
            {
                return this;
            }

            public Builder SetConstraints(Constraints constraints)
            {
                _request.Constraints = constraints;
                return this;
            }

            public Builder SetBackoffCriteria(BackoffPolicy backoffPolicy, long backoffDelay, TimeUnit timeUnit)
            {
                _request.BackoffDelay = Span(backoffDelay, timeUnit);
                return this;
            }

            public PeriodicWorkRequest Build()
            {
                return _request;
            }
        }
    }

    /// <summary>
    /// Runs the app's periodic work in the background, as Android does: at once and then once each
    /// repeat interval, whenever its constraints are met. A run that asks to be retried runs again
    /// after the backoff delay, one delay longer for each retry in a row (linear backoff).
    /// </summary>
    public sealed class WorkManager : Java.Lang.Object
    {
        static readonly WorkManager _instance = new WorkManager();
        readonly Dictionary<string, CancellationTokenSource> _work = new Dictionary<string, CancellationTokenSource>();

        public static WorkManager GetInstance(Context context)
        {
            return _instance;
        }

        /// <summary>Starts the work under its name, in place of the work that ran under it.</summary>
        public void EnqueueUniquePeriodicWork(string uniqueWorkName, ExistingPeriodicWorkPolicy existingPeriodicWorkPolicy, PeriodicWorkRequest periodicWork)
        {
            var cancel = new CancellationTokenSource();
            lock (_work)
            {
                if (_work.TryGetValue(uniqueWorkName, out var replaced))
                {
                    replaced.Cancel();
                }
                _work[uniqueWorkName] = cancel;
            }
            Task.Run(() => Run(periodicWork, cancel.Token));
        }

        static async Task Run(PeriodicWorkRequest work, CancellationToken cancel)
        {
            var retries = 0;
            try
            {
                while (true)
                {
                    while (!work.Constraints.AreMet)
                    {
                        await Task.Delay(TimeSpan.FromSeconds(1), cancel);
                    }
                    var retry = false;
                    try
                    {
                        var worker = (ListenableWorker)Activator.CreateInstance(work.WorkerClass, Application.Context, new WorkerParameters());
                        retry = ((ListenableWorker.Result)await ((AndroidX.Concurrent.Futures.CallbackToFutureAdapter.Completer)worker.StartWork()).Task).Retry;
                    }
                    catch (Exception)
                    {
                        // A worker that throws has failed this run.
                    }
                    retries = retry ? retries + 1 : 0;
                    await Task.Delay(retry ? TimeSpan.FromTicks(work.BackoffDelay.Ticks * retries) : work.RepeatInterval, cancel);
                }
            }
            catch (TaskCanceledException)
            {
            }
        }
    }
}
