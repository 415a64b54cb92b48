// Stands in for Android.Views and Android.Views.Accessibility: views, the window and its callback, touch events.
using System;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;

namespace Android.Views
{
    public class View : Java.Lang.Object
    {
        public View(Context context)
        {
            Context = context;
        }

        public Context Context { get; }

        public int Width { get; protected set; }

        public int Height { get; protected set; }

        public Drawable Background { get; set; }

        public float Elevation { get; set; }

        public float TranslationZ { get; set; }

        public event EventHandler<FocusChangeEventArgs> FocusChange;

        public void SetBackgroundColor(Color color)
        {
            Background = new ColorDrawable(color);
        }

        public void SetBackgroundResource(int resid)
        {
        }

        public void SetZ(float z)
        {
        }

        protected virtual void DispatchDraw(Canvas canvas)
        {
        }

        public sealed class FocusChangeEventArgs : EventArgs
        {
            public FocusChangeEventArgs(bool hasFocus)
            {
                HasFocus = hasFocus;
            }

            public bool HasFocus { get; }
        }
    }

    public class ViewGroup : View
    {
        public ViewGroup(Context context) : base(context)
        {
        }
    }

    public sealed class WindowInsets : Java.Lang.Object
    {
        public DisplayCutout DisplayCutout { get; internal set; }
    }

    public sealed class DisplayCutout : Java.Lang.Object
    {
        public int SafeInsetTop { get; internal set; }
    }

    public sealed class DecorView : ViewGroup
    {
        internal DecorView(Context context) : base(context)
        {
        }

        /// <summary>The stand-in screen has no cutout.</summary>
        public WindowInsets RootWindowInsets { get; } = new WindowInsets();
    }

    public sealed class Window : Java.Lang.Object
    {
        internal Window(Android.App.Activity activity)
        {
            DecorView = new DecorView(activity);
            Callback = activity;
        }

        public DecorView DecorView { get; }

        /// <summary>Where the window sends input and state: the activity unless replaced.</summary>
        public ICallback Callback { get; set; }

        public interface ICallback
        {
            bool DispatchGenericMotionEvent(MotionEvent e);
            bool DispatchKeyEvent(KeyEvent e);
            bool DispatchKeyShortcutEvent(KeyEvent e);
            bool DispatchPopulateAccessibilityEvent(Android.Views.Accessibility.AccessibilityEvent e);
            bool DispatchTouchEvent(MotionEvent e);
            bool DispatchTrackballEvent(MotionEvent e);
            void OnActionModeFinished(ActionMode mode);
            void OnActionModeStarted(ActionMode mode);
            void OnAttachedToWindow();
            void OnContentChanged();
            bool OnCreatePanelMenu(int featureId, IMenu menu);
            View OnCreatePanelView(int featureId);
            void OnDetachedFromWindow();
            bool OnMenuItemSelected(int featureId, IMenuItem item);
            bool OnMenuOpened(int featureId, IMenu menu);
            void OnPanelClosed(int featureId, IMenu menu);
            bool OnPreparePanel(int featureId, View view, IMenu menu);
            bool OnSearchRequested();
            bool OnSearchRequested(SearchEvent searchEvent);
            void OnWindowAttributesChanged(WindowManagerLayoutParams attrs);
            void OnWindowFocusChanged(bool hasFocus);
            ActionMode OnWindowStartingActionMode(ActionMode.ICallback callback);
            ActionMode OnWindowStartingActionMode(ActionMode.ICallback callback, ActionModeType type);
        }
    }

    public enum MotionEventActions
    {
        Down = 0,
        Up = 1,
        Move = 2
    }

    public sealed class MotionEvent : Java.Lang.Object
    {
        readonly float _x;
        readonly float _y;

        MotionEvent(MotionEventActions action, float x, float y)
        {
            Action = action;
            _x = x;
            _y = y;
        }

        public MotionEventActions Action { get; }

        public static MotionEvent Obtain(long downTime, long eventTime, MotionEventActions action, float x, float y, int metaState)
        {
            return new MotionEvent(action, x, y);
        }

        public float GetX() => _x;

        public float GetY() => _y;
    }

    public sealed class KeyEvent : Java.Lang.Object
    {
    }

    public sealed class SearchEvent : Java.Lang.Object
    {
    }

    public sealed class WindowManagerLayoutParams : Java.Lang.Object
    {
    }

    public enum ActionModeType
    {
        Primary = 0,
        Floating = 1
    }

    public abstract class ActionMode : Java.Lang.Object
    {
        public interface ICallback
        {
        }
    }

    public interface IMenu
    {
    }

    public interface IMenuItem
    {
    }
}

namespace Android.Views.Accessibility
{
    public sealed class AccessibilityEvent : Java.Lang.Object
    {
    }
}
