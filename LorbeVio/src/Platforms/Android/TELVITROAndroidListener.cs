/*
 * Exposes a single lifecycle observer that turns AndroidX Lifecycle stop and start events into two
 * stored callbacks. A consumer registers one Action for background and one for foreground, and can
 * silence both through Observe without clearing them. The exported methods are called by the
 * lifecycle through their event attributes once the instance is registered as an observer.
 */
using System;
using AndroidX.Lifecycle;
using Android.App;
namespace LorbeVio.Platforms.Android
{
    public sealed class TELVITROAndroidListener
       : Application, ILifecycleObserver
    {
        Action _foregroundCallBack;
        Action _backgroundCallBack;
        /// <summary>
        /// Checked on every stop and start event; false suppresses both callbacks even while they
        /// are set.
        /// </summary>
        public bool Observe { get; set; } = true;

        private TELVITROAndroidListener() : base() { }

        private static TELVITROAndroidListener instance = null;
        private static readonly object padlock = new object();

        public static TELVITROAndroidListener Instance
        {
            get
            {
                lock (padlock)
                {
                    if (instance == null)
                    {
                        instance = new TELVITROAndroidListener();
                    }
                    return instance;
                }
            }
        }

        /// <summary>
        /// Each setter replaces the single stored callback, and passing null stops that
        /// notification.
        /// </summary>
        public void OnAppEnterBackground(Action action)
        {
            _backgroundCallBack = action;
        }
        public void OnAppEnterForeground(Action action)
        {
            _foregroundCallBack = action;
        }

        /// <summary>
        /// Export makes the method callable from Java, so the annotation-based lifecycle dispatch
        /// can reach it; OnStop counts as entering the background.
        /// </summary>
        [Java.Interop.Export]
        [AndroidX.Lifecycle.Lifecycle.Event.OnStop]
        public void OnAppBackgrounded()
        {
            Console.WriteLine("On App OnAppBackgrounded");
            if (_backgroundCallBack != null && Observe)
            {
                _backgroundCallBack();
            }
        }
        [Java.Interop.Export]
        [AndroidX.Lifecycle.Lifecycle.Event.OnCreate]
        public void OnAppCreated()
        {
            Console.WriteLine("On App Created TELVITROAndroidListener");
        }

        [Java.Interop.Export]
        [AndroidX.Lifecycle.Lifecycle.Event.OnResume]
        public void OnAppResule()
        {
            Console.WriteLine("On App Resumed TELVITROAndroidListener");
        }

        [Java.Interop.Export]
        [AndroidX.Lifecycle.Lifecycle.Event.OnStart]
        public void OnAppForegrounded()
        {
            if (_foregroundCallBack != null && Observe)
            {
                Console.WriteLine("On App forgrounded TELVITROAndroidListener");
                _foregroundCallBack();
            }
        }

        public override void OnCreate()
        {
        }
    }
}
