/*
 * Wraps an Activity as its window's callback, so touch-down positions and window detachment can be
 * observed while the Activity still handles every window event. Each Window.ICallback method
 * forwards to TrackingActivity and returns its result. DispatchTouchEvent first raises
 * HandleTapped with the event coordinates, and OnDetachedFromWindow raises HandleDetachedFrom
 * after forwarding. MobileDeviceEventTracker installs an instance on the activity's window and
 * uses these two events to record taps and to undo the installation.
 */
using System;
using Android.App;
using Android.Runtime;
using Android.Views;
using Java.Interop;

namespace LorbeVio.Platforms.Android
{
    internal class TELVITROWindowCallback : Java.Lang.Object, Window.ICallback
    {
        private IntPtr _handle;
        /// <summary>
        /// Filled by the Set methods near the end of the class; JniManagedPeerState exposes the
        /// stored peer state.
        /// </summary>
        private int _jniIdentityHashCode;
        private JniObjectReference _peerReference;
        private JniPeerMembers _jniPeerMembers;
        private JniManagedPeerStates _jniManagedPeerState;

        public EventHandler OnScreenTapped { get; set; }
        public EventHandler HandleDetachedFrom { get; set; }
        public EventHandler<TappedEventArg> HandleTapped { get; set; }
        /// <summary>
        /// Target of every forwarded call, so it has to be non-null while this object is the window
        /// callback; Dispose and the tracker's CleanTouchListener set it to null.
        /// </summary>
        public Activity TrackingActivity { get; set; }

        public JniManagedPeerStates JniManagedPeerState
        {
            get { return _jniManagedPeerState; }
        }

        public TELVITROWindowCallback(Activity activity)
        {
            TrackingActivity = activity;
        }

        public bool DispatchGenericMotionEvent(MotionEvent e)
        {
            return TrackingActivity.DispatchGenericMotionEvent(e);
        }

        public bool DispatchKeyEvent(KeyEvent e)
        {
            return TrackingActivity.DispatchKeyEvent(e);
        }

        public bool DispatchKeyShortcutEvent(KeyEvent e)
        {
            return TrackingActivity.DispatchKeyShortcutEvent(e);
        }

        public bool DispatchPopulateAccessibilityEvent(global::Android.Views.Accessibility.AccessibilityEvent e)
        {
            return TrackingActivity.DispatchPopulateAccessibilityEvent(e);
        }

        /// <summary>
        /// Only the down action raises HandleTapped, so each gesture reports one point, where the
        /// finger first touched; move and up events pass straight through. The event goes on to the
        /// activity in every case, after the handler has run, so the activity still gets the full
        /// touch stream. The coordinates are passed as the event gives them, and the tracker
        /// normalizes them.
        /// </summary>
        public bool DispatchTouchEvent(MotionEvent e)
        {
            if (e.Action == MotionEventActions.Down)
            {
                System.Console.WriteLine("Position {0},{1}", e.GetX(), e.GetY());
                HandleTapped?.Invoke(this, new TappedEventArg() { X = e.GetX(), Y = e.GetY() });
            }
            return TrackingActivity.DispatchTouchEvent(e);
        }

        public bool DispatchTrackballEvent(MotionEvent e)
        {
            return TrackingActivity.DispatchTrackballEvent(e);
        }

        public void OnActionModeFinished(ActionMode mode)
        {
            TrackingActivity.OnActionModeFinished(mode);
        }

        public void OnActionModeStarted(ActionMode mode)
        {
            TrackingActivity.OnActionModeStarted(mode);
        }

        public void OnAttachedToWindow()
        {
            TrackingActivity.OnAttachedToWindow();
        }

        public void OnContentChanged()
        {
            TrackingActivity.OnContentChanged();
        }

        public bool OnCreatePanelMenu(int featureId, IMenu menu)
        {
            return TrackingActivity.OnCreatePanelMenu(featureId, menu);
        }

        public View OnCreatePanelView(int featureId)
        {
            return TrackingActivity.OnCreatePanelView(featureId);
        }

        /// <summary>
        /// The activity is told first; the event that follows lets the tracker restore the activity
        /// as the callback and drop this wrapper.
        /// </summary>
        public void OnDetachedFromWindow()
        {
            TrackingActivity.OnDetachedFromWindow();
            HandleDetachedFrom?.Invoke(this, new EventArgs());

        }

        public bool OnMenuItemSelected(int featureId, IMenuItem item)
        {
            return TrackingActivity.OnMenuItemSelected(featureId, item);
        }

        public bool OnMenuOpened(int featureId, IMenu menu)
        {
            return TrackingActivity.OnMenuOpened(featureId, menu);
        }

        public void OnPanelClosed(int featureId, IMenu menu)
        {
            TrackingActivity.OnPanelClosed(featureId, menu);
        }

        public bool OnPreparePanel(int featureId, View view, IMenu menu)
        {
            return TrackingActivity.OnPreparePanel(featureId, view, menu);
        }

        public bool OnSearchRequested()
        {
            return TrackingActivity.OnSearchRequested();
        }

        public bool OnSearchRequested(SearchEvent searchEvent)
        {
            return TrackingActivity.OnSearchRequested(searchEvent);
        }

        public void OnWindowAttributesChanged(WindowManagerLayoutParams attrs)
        {
            TrackingActivity.OnWindowAttributesChanged(attrs);
        }

        public void OnWindowFocusChanged(bool hasFocus)
        {
            TrackingActivity.OnWindowFocusChanged(hasFocus);
        }

        public void UnregisterFromRuntime()
        {
            TrackingActivity.UnregisterFromRuntime();
        }

        public ActionMode OnWindowStartingActionMode(ActionMode.ICallback callback)
        {
            return TrackingActivity.OnWindowStartingActionMode(callback);
        }

        public ActionMode OnWindowStartingActionMode(ActionMode.ICallback callback, [GeneratedEnum] ActionModeType type)
        {
            return TrackingActivity.OnWindowStartingActionMode(callback, type);
        }

        public void SetJniIdentityHashCode(int value)
        {
            _jniIdentityHashCode = value;
        }

        public void SetJniManagedPeerState(JniManagedPeerStates value)
        {
            _jniManagedPeerState = value;
        }

        public void SetPeerReference(JniObjectReference reference)
        {
            _peerReference = reference;
        }

        /// <summary>
        /// Drops the reference to the activity and releases nothing else.
        /// </summary>
        public void Dispose()
        {
            TrackingActivity = null;
        }

        public void Disposed()
        {
        }
    }

    /// <summary>
    /// Carries the touch-down X and Y from DispatchTouchEvent to HandleTapped subscribers, in the
    /// event's own units.
    /// </summary>
    internal class TappedEventArg : EventArgs
    {
        public float X { get; set; }
        public float Y { get; set; }
        public TappedEventArg() : base() { }
    }
}
