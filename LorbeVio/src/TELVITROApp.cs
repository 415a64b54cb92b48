/*
 * Declares the EventArgs types that carry app state, platform or device events, a device property
 * name, orientation, connectivity and tap coordinates. It also declares Logger, a lazily created
 * singleton that writes through a TraceSource named LorbeVio.
 */
using System;
using LorbeVio.Constants;
using LorbeVio.Interface;
using System.Diagnostics;
using Plugin.Connectivity;
using System.Collections.Generic;

namespace LorbeVio
{
    public class AppStateChangedArg : EventArgs
    {
        /// <summary>
        /// A public field, left unset by the constructor and assigned separately.
        /// </summary>
        public IEnumerable<IEvent> PlatformEvents;

        public AppStateChangedArg(AppState newState)
        {
            NewState = newState;
        }

        public AppState NewState { get; set; }
    }
    public class DeviceEventArg : EventArgs
    {
        public IEnumerable<IEvent> Events { get; set; }
        public DeviceEventArg()
        {
        }
    }

    public class DeviceInfoPropertyEventArg : EventArgs
    {
        public DeviceInfoPropertyEventArg(string propertyName)
        {
            PropertyName = propertyName;
        }

        public string PropertyName { get; set; }

    }

    public class DeviceOrientationChangedArg : EventArgs
    {
        public DeviceOrientationChangedArg(DeviceOrientation _orientation)
        {
            Orientation = _orientation;
        }     
        public DeviceOrientation Orientation { get; set; }
    }

    public class NetworkConnetivityChangedArg : EventArgs
    {
        public NetworkConnetivityChangedArg(bool isConnected)
        {
            IsConnected = isConnected;
        }
        public bool IsConnected { get; set; }
    }

    public class ScreenTapEventArg : EventArgs
    {
        public ScreenTapEventArg(double x, double y)
        {
            X = x;
            Y = y;
        }
       public double X;
       public double Y;
    }

    public class Logger
    {
        TraceSource source;
        static Logger instance = null;
        static readonly object padlock = new object();
        /// <summary>
        /// Passed as the trace event id and incremented on every Log call, starting at 1.
        /// </summary>
        int loggerIndex = 1;
        Logger()
        {
            // The switch starts at Off, so nothing is traced until a caller raises Switch.Level.
            source = new TraceSource("LorbeVio")
            {
                Switch = new SourceSwitch("LorbeVio")
                {
                    Level = System.Diagnostics.SourceLevels.Off
                }
            };

        }

        public void Log(string info, TraceEventType type = TraceEventType.Information)
        {
             source.TraceEvent(type,loggerIndex++,info);
        }

        public SourceSwitch Switch { get { return source.Switch; } }

        public static Logger Instance
        {
            get
            {
                // The lock makes sure that concurrent first calls create only one Logger.
                lock (padlock)
                {
                    if (instance == null)
                    {
                        instance = new Logger();
                    }
                    return instance;
                }
            }
        }
    }
}
