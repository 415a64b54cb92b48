// Stands in for Android.App: the application, activities and their lifecycle, notifications and pending intents.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.OS;
using Android.Views;

namespace Android.App
{
    public class Application : ContextWrapper
    {
        static Context _context;

        public Application()
        {
        }

        /// <summary>The application's context; the device has one for the life of the process.</summary>
        public static Context Context => _context ?? (_context = new Application());

        public virtual void OnCreate()
        {
        }
    }

    /// <summary>
    /// An activity. The lifecycle methods are protected as on Android; a host program drives them
    /// through <see cref="Instrumentation"/>.
    /// </summary>
    public class Activity : ContextWrapper, Window.ICallback
    {
        /// <summary>The activity most recently created or resumed and not yet destroyed.</summary>
        internal static Activity Current { get; private set; }

        public Activity()
        {
            Window = new Window(this);
        }

        public Window Window { get; }

        public bool IsFinishing { get; private set; }

        protected internal virtual void OnCreate(Bundle savedInstanceState)
        {
            Current = this;
        }

        protected internal virtual void OnRestart()
        {
        }

        protected internal virtual void OnStart()
        {
            AndroidX.Lifecycle.ProcessLifecycleOwner.ActivityStarted();
        }

        protected internal virtual void OnResume()
        {
            Current = this;
            AndroidX.Lifecycle.ProcessLifecycleOwner.ActivityResumed();
        }

        protected internal virtual void OnPause()
        {
            AndroidX.Lifecycle.ProcessLifecycleOwner.ActivityPaused();
        }

        protected internal virtual void OnStop()
        {
            AndroidX.Lifecycle.ProcessLifecycleOwner.ActivityStopped();
        }

        protected internal virtual void OnDestroy()
        {
            if (Current == this)
            {
                Current = null;
            }
        }

        public virtual void OnBackPressed()
        {
            Finish();
        }

        public virtual void Finish()
        {
            IsFinishing = true;
        }

        public virtual bool DispatchGenericMotionEvent(MotionEvent ev) => false;

        public virtual bool DispatchKeyEvent(KeyEvent e) => false;

        public virtual bool DispatchKeyShortcutEvent(KeyEvent e) => false;

        public virtual bool DispatchPopulateAccessibilityEvent(Android.Views.Accessibility.AccessibilityEvent e) => false;

        public virtual bool DispatchTouchEvent(MotionEvent ev) => false;

        public virtual bool DispatchTrackballEvent(MotionEvent ev) => false;

        public virtual void OnActionModeFinished(ActionMode mode)
        {
        }

        public virtual void OnActionModeStarted(ActionMode mode)
        {
        }

        public virtual void OnAttachedToWindow()
        {
        }

        public virtual void OnContentChanged()
        {
        }

        public virtual bool OnCreatePanelMenu(int featureId, IMenu menu) => false;

        public virtual View OnCreatePanelView(int featureId) => null;

        public virtual void OnDetachedFromWindow()
        {
        }

        public virtual bool OnMenuItemSelected(int featureId, IMenuItem item) => false;

        public virtual bool OnMenuOpened(int featureId, IMenu menu) => true;

        public virtual void OnPanelClosed(int featureId, IMenu menu)
        {
        }

        public virtual bool OnPreparePanel(int featureId, View view, IMenu menu) => true;

        public virtual bool OnSearchRequested() => false;

        public virtual bool OnSearchRequested(SearchEvent searchEvent) => false;

        public virtual void OnWindowAttributesChanged(WindowManagerLayoutParams @params)
        {
        }

        public virtual void OnWindowFocusChanged(bool hasFocus)
        {
        }

        public virtual ActionMode OnWindowStartingActionMode(ActionMode.ICallback callback) => null;

        public virtual ActionMode OnWindowStartingActionMode(ActionMode.ICallback callback, ActionModeType type) => null;

        public void UnregisterFromRuntime()
        {
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }

        public bool MainLauncher { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ServiceAttribute : Attribute
    {
    }

    public enum StartCommandResult
    {
        NotSticky = 2,
        Sticky = 1
    }

    [Flags]
    public enum StartCommandFlags
    {
        None = 0
    }

    /// <summary>
    /// A service. The system (here Context.StartService) creates it, calls OnCreate and
    /// OnStartCommand, and OnDestroy when it is stopped.
    /// </summary>
    public abstract class Service : ContextWrapper
    {
        int _foregroundId;

        public abstract IBinder OnBind(Intent intent);

        public virtual void OnCreate()
        {
        }

        public virtual StartCommandResult OnStartCommand(Intent intent, StartCommandFlags flags, int startId)
        {
            return StartCommandResult.NotSticky;
        }

        public virtual void OnDestroy()
        {
        }

        /// <summary>A foreground service shows its notification while it runs.</summary>
        public void StartForeground(int id, Notification notification)
        {
            _foregroundId = id;
            StandInDevice.Notifications[id] = notification;
        }

        public void StopForeground(bool removeNotification)
        {
            if (removeNotification)
            {
                StandInDevice.Notifications.TryRemove(_foregroundId, out _);
            }
        }
    }

    /// <summary>
    /// Drives an activity's lifecycle as the system would; this is what a host program calls.
    /// </summary>
    public class Instrumentation
    {
        public void CallActivityOnCreate(Activity activity, Bundle icicle) => activity.OnCreate(icicle);

        public void CallActivityOnRestart(Activity activity) => activity.OnRestart();

        public void CallActivityOnStart(Activity activity) => activity.OnStart();

        public void CallActivityOnResume(Activity activity) => activity.OnResume();

        public void CallActivityOnPause(Activity activity) => activity.OnPause();

        public void CallActivityOnStop(Activity activity) => activity.OnStop();

        public void CallActivityOnDestroy(Activity activity) => activity.OnDestroy();
    }

    [Flags]
    public enum NotificationFlags
    {
        AutoCancel = 16
    }

    public enum NotificationPriority
    {
        Max = 2
    }

    [Flags]
    public enum NotificationDefaults
    {
        Sound = 1
    }

    public enum NotificationImportance
    {
        Default = 3,
        Max = 5
    }

    public class Notification : Java.Lang.Object
    {
        public NotificationFlags Flags { get; set; }

        public int Priority { get; set; }

        public string Title { get; internal set; }

        public string Text { get; internal set; }

        /// <summary>What tapping the notification sends.</summary>
        public PendingIntent ContentIntent { get; internal set; }

        public IReadOnlyList<AndroidX.Core.App.NotificationCompat.Action> Actions { get; internal set; }
    }

    public class NotificationChannel : Java.Lang.Object
    {
        public NotificationChannel(string id, string name, NotificationImportance importance)
        {
        }

        public string Description { get; set; }
    }

    /// <summary>
    /// The status bar: a notification posted under an id replaces the one shown under it
    /// (StandInDevice.Notifications).
    /// </summary>
    public class NotificationManager : Java.Lang.Object
    {
        public void Notify(int id, Notification notification)
        {
            StandInDevice.Notifications[id] = notification;
        }

        public void CreateNotificationChannel(NotificationChannel channel)
        {
        }
    }

    [Flags]
    public enum PendingIntentFlags
    {
        CancelCurrent = 0x10000000,
        Immutable = 0x04000000
    }

    /// <summary>
    /// An intent the system sends later for the app, when the user taps a notification or its action.
    /// </summary>
    public sealed class PendingIntent : Java.Lang.Object
    {
        readonly Intent _intent;
        readonly bool _broadcast;

        PendingIntent(Intent intent, bool broadcast)
        {
            _intent = intent;
            _broadcast = broadcast;
        }

        public static PendingIntent GetActivity(Context context, int requestCode, Intent intent, PendingIntentFlags flags)
        {
            return new PendingIntent(intent, false);
        }

        public static PendingIntent GetBroadcast(Context context, int requestCode, Intent intent, PendingIntentFlags flags)
        {
            return new PendingIntent(intent, true);
        }

        /// <summary>Starts the activity, or sends the broadcast, the intent was made for.</summary>
        public void Send()
        {
            if (_broadcast)
            {
                StandInDevice.SendBroadcast(_intent);
            }
            else
            {
                Application.Context.StartActivity(_intent);
            }
        }
    }
}
