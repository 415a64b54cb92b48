/*
 * Turns Android app lifecycle, display, connectivity and touch input into LorbeVio events raised
 * through OnAppStateChanged and DeviceDidRaiseEvent. Session tracking stores callbacks in the
 * TELVITROAndroidListener singleton, orientation and network tracking subscribe to
 * Xamarin.Essentials events, and touch tracking installs a TELVITROWindowCallback on the activity
 * hosting the observed page. The constructor listens for option changes so the orientation and
 * network subscriptions follow the options at runtime. StartAutoTracking subscribes according to
 * the current options and UnSubscribeEvents reverses that. The observed page and its window
 * callback are shared state, and CleanTouchListener tears them down together.
 */
using System;
using LorbeVio.Events;
using LorbeVio.Interface;
using LorbeVio.Platforms.Android;
using Xamarin.Essentials;

namespace LorbeVio.Platforms.Mobile
{
    public class MobileDeviceEventTracker : IDeviceEventTracker
    {
        /// <summary>
        /// Set and cleared together, so CleanTouchListener can rely on _currentPage being non-null
        /// whenever _currentListener is.
        /// </summary>
        private Xamarin.Forms.Page? _currentPage;
        private TELVITROWindowCallback? _currentListener;

        /// <summary>
        /// The callbacks check ShouldTrackSession again when they fire, so turning the option off
        /// silences them even though they stay registered.
        /// </summary>
        private void ObserveAppBackgroudAndForground()
        {
            TELVITROAndroidListener.Instance.Observe = true;
            TELVITROAndroidListener.Instance.OnAppEnterBackground(() =>
            {
                if (AutoTrackingOptions.ShouldTrackSession)
                {
                    DidEnterBackground();
                }
            });
            TELVITROAndroidListener.Instance.OnAppEnterForeground(() =>
            {
                if (AutoTrackingOptions.ShouldTrackSession)
                {
                    DidEnterForeGround();
                }
            });
        }
        /// <summary>
        /// Clears both stored callbacks and Observe, so the shared listener raises nothing until it
        /// is observed again.
        /// </summary>
        private void StopForgroundAndBackgroundObserving()
        {
            TELVITROAndroidListener.Instance.Observe = false;
            TELVITROAndroidListener.Instance.OnAppEnterBackground(null);
            TELVITROAndroidListener.Instance.OnAppEnterForeground(null);
        }

        /// <summary>
        /// Only one page is tracked at a time. Passing the same page again does nothing, and a
        /// different page cleans up the previous one before replacing the window callback.
        /// </summary>
        public void ObservePageTouchPoints(Xamarin.Forms.Page? page)
        {

            Logger.Instance.Log("Inside tracking method", System.Diagnostics.TraceEventType.Information);

            if (page == null)
            {
                return;
            }

            if (_currentPage == page)
            {
                return;
            }

            Logger.Instance.Log("_currentPage!=page and started tracking", System.Diagnostics.TraceEventType.Information);
            // Without a renderer nothing is installed and _currentPage stays unchanged, so a later
            // call with the same page tries again.
            var currentRenderer = Xamarin.Forms.Platform.Android.Platform.GetRenderer(page);
            if (currentRenderer != null)
            {
                // The earlier page is cleaned up before the fields are replaced, so its wrapper is
                // restored on its own activity first.
                var activity = (currentRenderer.View.Context as global::Android.App.Activity);
                CleanTouchListener();
                _currentPage = page;
                _currentPage.Disappearing += PageDisappearing;

                _currentListener = new TELVITROWindowCallback(activity);
                // From here every window event goes through the wrapper, which forwards it to the
                // activity.
                activity.Window.Callback = _currentListener;
                _currentListener.HandleDetachedFrom += HandleDetachedFromWindow;

                _currentListener.HandleTapped += HandleTapped;
            }
            else
            {
                Logger.Instance.Log("Renderer.View is null", System.Diagnostics.TraceEventType.Information);
            }
        }


        /// <summary>
        /// Disappearing and detachment both end tracking, whichever comes first; the second call
        /// finds _currentListener null and does nothing.
        /// </summary>
        void PageDisappearing(object sender, EventArgs arg)
        {
            Logger.Instance.Log("Received on Disappearing", System.Diagnostics.TraceEventType.Information);
            CleanTouchListener();
        }

        void HandleDetachedFromWindow(object sender, EventArgs arg)
        {
            CleanTouchListener();
        }

        void CleanTouchListener()
        {
            Logger.Instance.Log("HandleDetachedFromWindow received", System.Diagnostics.TraceEventType.Information);
            if (_currentListener != null)
            {
                // Restores the activity as the window callback, so the activity receives window
                // events directly again.
                _currentListener.TrackingActivity.Window.Callback = _currentListener.TrackingActivity;
                // Cleared only after the restore above, which reads it.
                _currentListener.TrackingActivity = null;
                _currentListener.HandleDetachedFrom -= HandleDetachedFromWindow;

                _currentListener.HandleTapped -= HandleTapped;
                _currentPage.Disappearing -= PageDisappearing;

                _currentPage = null;
                _currentListener = null;
            }
        }

        /// <summary>
        /// Coordinates are divided by the main display's pixel size, so a tap at x=540 on a
        /// 1080-pixel-wide display gives 0.5, and the edges map to 0 and 1.
        /// </summary>
        void HandleTapped(object sender, TappedEventArg tappedArg)
        {
            Logger.Instance.Log("Android Tapped event received", System.Diagnostics.TraceEventType.Information);
            var e = new DeviceEventArg();
            var screenWidth = DeviceDisplay.MainDisplayInfo.Width;
            var screenHeight = DeviceDisplay.MainDisplayInfo.Height;
            var relativeX = tappedArg.X / screenWidth;
            var relativeY = tappedArg.Y / screenHeight;

            Logger.Instance.Log($"Android Tapped event received x={relativeX} y={relativeY}", System.Diagnostics.TraceEventType.Information);
            e.Events = new System.Collections.Generic.List<IEvent> { new ScreenTapEvent(relativeX, relativeY) };
            DeviceDidRaiseEvent?.Invoke(this, e);
        }
        public EventHandler<AppStateChangedArg>? OnAppStateChanged { get; set; }
        public ISystemInfo SystemInformation { get; set; }
        public EventHandler<DeviceEventArg>? DeviceDidRaiseEvent { get; set; }

        public AppState CurrentState { get; set; }

        public IAutoTrackingOptions AutoTrackingOptions { get; set; }

        /// <summary>
        /// Only the constructor subscribes to option changes, and UnSubscribeEvents removes that
        /// subscription, so later option changes are then ignored.
        /// </summary>
        public MobileDeviceEventTracker(ISystemInfo systemInfo, DeviceAutoTrackingOptions options)
        {
            this.AutoTrackingOptions = options;
            this.SystemInformation = systemInfo;
            options.OnValueChanged += OnTrackingOptionValueChanged;
        }

        /// <summary>
        /// Only network and orientation toggles add or remove handlers here, even before
        /// StartAutoTracking has run; a session toggle is covered by the checks inside the session
        /// callbacks.
        /// </summary>
        private void OnTrackingOptionValueChanged(object sender, AutoTrackingOptionChangedArg arg)
        {
            var options = AutoTrackingOptions as DeviceAutoTrackingOptions;
            if (arg.trackOption == TractOptionValue.ShouldTrackNetworkStatus)
            {
                if (options.ShouldTrackNetworkStatus == true)
                {
                    Connectivity.ConnectivityChanged += ConnectivityChanged;
                }
                else
                {
                    Connectivity.ConnectivityChanged -= ConnectivityChanged;
                }
            }
            else if (arg.trackOption == TractOptionValue.ShouldTrackOrientation)
            {
                if (options.ShouldTrackOrientation == true)
                {
                    DeviceDisplay.MainDisplayInfoChanged += OrientationChanged;
                }
                else
                {
                    DeviceDisplay.MainDisplayInfoChanged -= OrientationChanged;
                }
            }
        }

        public void StartAutoTracking()
        {
            Console.WriteLine("StartAutoTracking called");
            SubscribeEvents();
        }

        /// <summary>
        /// Raised on every background callback, even when the state is already BackGround.
        /// </summary>
        private async void DidEnterBackground()
        {
            CurrentState = AppState.BackGround;

            OnAppStateChanged?.Invoke(this, new AppStateChangedArg(AppState.BackGround));
        }
        /// <summary>
        /// Raised only when the state actually changes, so repeated start events give one
        /// notification. The event carries the current orientation read from SystemInformation,
        /// which is expected to be a MobileDeviceInfo.
        /// </summary>
        private void DidEnterForeGround()
        {
            if (CurrentState != AppState.ForeGround)
            {
                CurrentState = AppState.ForeGround;

                var foreGroundEvent = new AppStateChangedArg(AppState.ForeGround);
                var orientation = (SystemInformation as MobileDeviceInfo).Orientation;
                foreGroundEvent.PlatformEvents = new System.Collections.Generic.List<IEvent>() {
                    new Events.OrientationEvent(orientation)
                };
                OnAppStateChanged?.Invoke(this, foreGroundEvent);
            }
        }

        private void SubscribeEvents()
        {
            Console.WriteLine("Subscribe event started");
            Console.WriteLine("Battery event");

            var options = AutoTrackingOptions as DeviceAutoTrackingOptions;

            if (options.ShouldTrackOrientation)
            {
                DeviceDisplay.MainDisplayInfoChanged += OrientationChanged;
            }
            if (options.ShouldTrackNetworkStatus)
            {
                Connectivity.ConnectivityChanged += ConnectivityChanged;
            }
            if (options.ShouldTrackSession)
            {
                ObserveAppBackgroudAndForground();
            }
        }

        /// <summary>
        /// What gets removed depends on the options as they are now, not as they were when
        /// subscribing; any exception is logged and swallowed.
        /// </summary>
        public void UnSubscribeEvents()
        {
            var options = AutoTrackingOptions as DeviceAutoTrackingOptions;
            try
            {
                if (options.ShouldTrackOrientation)
                {
                    DeviceDisplay.MainDisplayInfoChanged -= OrientationChanged;
                }
                if (options.ShouldTrackNetworkStatus)
                {
                    Connectivity.ConnectivityChanged -= ConnectivityChanged;
                }
                if (options.ShouldTrackSession)
                {
                    StopForgroundAndBackgroundObserving();
                }
                options.OnValueChanged -= OnTrackingOptionValueChanged;
            }
            catch (Exception ex)
            {
                Logger.Instance.Log($"Crashed while unsubscribing the events {ex.Message}", System.Diagnostics.TraceEventType.Information);
            }
        }

        /// <summary>
        /// The event raised takes its orientation from SystemInformation rather than from the event
        /// arguments.
        /// </summary>
        private void OrientationChanged(object sender, DisplayInfoChangedEventArgs arg)
        {
            var orientation = new Events.OrientationEvent(arg.DisplayInfo.Orientation.GetDeviceOrientation());
            var deviceOrientation = (SystemInformation as MobileDeviceInfo).Orientation;

            DeviceDidRaiseEvent?.Invoke(this, new DeviceEventArg()
            {
                Events = new System.Collections.Generic.List<IEvent> { new Events.OrientationEvent(deviceOrientation) }
            });
        }
        /// <summary>
        /// The ConnectivityEvent is built from SystemInformation, not from the event arguments.
        /// </summary>
        private void ConnectivityChanged(object sender, ConnectivityChangedEventArgs arg)
        {
            DeviceDidRaiseEvent?.Invoke(this, new DeviceEventArg()
            {
                Events = new System.Collections.Generic.List<IEvent> { new Events.ConnectivityEvent(SystemInformation) }
            });
        }
        /// <summary>
        /// Wraps the given coordinates as they are, without normalizing them, in a single-event
        /// DeviceEventArg.
        /// </summary>
        private void OnUserTapScreen(object sender, ScreenTapEventArg arg)
        {
            var touchEvent = new ScreenTapEvent(arg.X, arg.Y);
            DeviceDidRaiseEvent?.Invoke(this, new DeviceEventArg()
            {
                Events = new System.Collections.Generic.List<IEvent> { touchEvent }
            });
        }
    }
}
