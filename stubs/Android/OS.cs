// Stands in for Android.OS (build version, process, bundle, locales) and the main thread's message loop.
using System;
using System.Collections.Generic;
using System.Threading;

namespace Android.OS
{
    /// <summary>API levels; the app compares them as numbers.</summary>
    public enum BuildVersionCodes
    {
    }

    public static class Build
    {
        public static string Serial => StandInDevice.Serial;

        public static class VERSION
        {
            public static BuildVersionCodes SdkInt => (BuildVersionCodes)StandInDevice.SdkInt;
        }
    }

    public static class Process
    {
        public static int MyPid()
        {
            return System.Diagnostics.Process.GetCurrentProcess().Id;
        }

        /// <summary>An app may kill only its own process; any other pid is left alone.</summary>
        public static void KillProcess(int pid)
        {
            if (pid == MyPid())
            {
                Environment.Exit(0);
            }
        }
    }

    public interface IParcelable
    {
    }

    public interface IBinder
    {
    }

    public sealed class Bundle : Java.Lang.Object
    {
    }

    public sealed class LocaleList : Java.Lang.Object
    {
        readonly IList<Java.Util.Locale> _locales;

        internal LocaleList(IList<Java.Util.Locale> locales)
        {
            _locales = locales;
        }

        public bool IsEmpty => _locales.Count == 0;

        public Java.Util.Locale Get(int index)
        {
            return _locales[index];
        }
    }

    /// <summary>
    /// The main thread's message loop. The thread that prepares it is the UI thread; work posted from
    /// any thread runs there, in order, when the host program pumps the loop.
    /// </summary>
    public sealed class Looper
    {
        readonly object _lock = new object();
        readonly List<(long due, long seq, Action action)> _queue = new List<(long, long, Action)>();
        readonly System.Diagnostics.Stopwatch _clock = System.Diagnostics.Stopwatch.StartNew();
        long _seq;

        Looper(Thread thread)
        {
            Thread = thread;
        }

        public static Looper MainLooper { get; private set; }

        public Thread Thread { get; }

        public bool IsCurrentThread => Thread.CurrentThread == Thread;

        /// <summary>
        /// Makes the calling thread the UI thread, and lets awaits started there resume on it.
        /// </summary>
        public static void PrepareMainLooper()
        {
            MainLooper = new Looper(Thread.CurrentThread);
            SynchronizationContext.SetSynchronizationContext(new LooperSynchronizationContext(MainLooper));
        }

        internal void Post(Action action, long delayMillis)
        {
            lock (_lock)
            {
                _queue.Add((_clock.ElapsedMilliseconds + Math.Max(0, delayMillis), _seq++, action));
                Monitor.PulseAll(_lock);
            }
        }

        /// <summary>
        /// Runs, on the calling UI thread, the work that is due now, including work it posts that is
        /// due at once.
        /// </summary>
        public void RunPending()
        {
            while (TryTakeDue(out var action))
            {
                action();
            }
        }

        /// <summary>
        /// Pumps the loop on the calling thread for good.
        /// </summary>
        public static void Loop()
        {
            var looper = MainLooper;
            while (true)
            {
                lock (looper._lock)
                {
                    var wait = looper.MillisToNextDue();
                    if (wait != 0)
                    {
                        Monitor.Wait(looper._lock, wait < 0 ? Timeout.Infinite : (int)wait);
                        continue;
                    }
                }
                looper.RunPending();
            }
        }

        // -1 when nothing is queued, 0 when something is due.
        long MillisToNextDue()
        {
            if (_queue.Count == 0)
            {
                return -1;
            }
            var next = long.MaxValue;
            foreach (var item in _queue)
            {
                next = Math.Min(next, item.due);
            }
            return Math.Max(0, next - _clock.ElapsedMilliseconds);
        }

        bool TryTakeDue(out Action action)
        {
            lock (_lock)
            {
                var now = _clock.ElapsedMilliseconds;
                var index = -1;
                for (var i = 0; i < _queue.Count; i++)
                {
                    var item = _queue[i];
                    if (item.due <= now && (index < 0 || item.due < _queue[index].due || (item.due == _queue[index].due && item.seq < _queue[index].seq)))
                    {
                        index = i;
                    }
                }
                action = index < 0 ? null : _queue[index].action;
                if (index >= 0)
                {
                    _queue.RemoveAt(index);
                }
                return action != null;
            }
        }
    }

    public class Handler : Java.Lang.Object
    {
        readonly Looper _looper;

        public Handler(Looper looper)
        {
            _looper = looper;
        }

        public bool Post(Action action)
        {
            _looper.Post(action, 0);
            return true;
        }

        public bool PostDelayed(Action action, long delayMillis)
        {
            _looper.Post(action, delayMillis);
            return true;
        }
    }

    sealed class LooperSynchronizationContext : SynchronizationContext
    {
        readonly Looper _looper;

        public LooperSynchronizationContext(Looper looper)
        {
            _looper = looper;
        }

        public override void Post(SendOrPostCallback d, object state)
        {
            _looper.Post(() => d(state), 0);
        }

        public override void Send(SendOrPostCallback d, object state)
        {
            if (_looper.IsCurrentThread)
            {
                d(state);
                return;
            }
            using (var done = new ManualResetEventSlim())
            {
                _looper.Post(() =>
                {
                    try
                    {
                        d(state);
                    }
                    finally
                    {
                        done.Set();
                    }
                }, 0);
                done.Wait();
            }
        }

        public override SynchronizationContext CreateCopy()
        {
            return this;
        }
    }
}
