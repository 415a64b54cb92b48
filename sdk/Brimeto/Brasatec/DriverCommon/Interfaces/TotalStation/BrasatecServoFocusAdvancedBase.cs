/*
 * Base for advanced servo-focus drivers: subclasses supply the parameter list, parameter creation
 * and synchronous set/get, and this class adds a support check, Begin/End wrappers via
 * AsyncHelper, and two events. State changes go through the protected ServoFocusState setter,
 * which stores the value and then raises ServoFocusStateChanged synchronously on the setting
 * thread. Subscriptions use lock-free compare-and-swap loops instead of a lock.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Brimeto.Brasatec.Interfaces.TotalStation;
using Brimeto.Brasatec.Interfaces.TotalStation.ServoFocusAdvanced;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation
{
	public abstract class BrasatecServoFocusAdvancedBase : IBrasatecServoFocusAdvanced
	{
		public InterfaceType InterfaceType
		{
			get { return InterfaceTypeTotalStation.ServoFocusAdvanced; }
		}

		/// <summary>
		/// Backing value for ServoFocusState. Within this class it is written only through the
		/// protected setter, so every change also raises ServoFocusStateChanged.
		/// </summary>
		private ServoFocusState _state;

		private EventHandler<ServoFocusStateChangedEventArgs> _servoFocusStateChanged;

		public event EventHandler<ServoFocusStateChangedEventArgs> ServoFocusStateChanged
		{
			add
			{
                EventHandler<ServoFocusStateChangedEventArgs> lastHandler;
                EventHandler<ServoFocusStateChangedEventArgs> currentHandler = _servoFocusStateChanged;
				
                do
				{
                    lastHandler = currentHandler;
				    EventHandler<ServoFocusStateChangedEventArgs> combined = (EventHandler<ServoFocusStateChangedEventArgs>) Delegate.Combine(lastHandler, value);
                    // CompareExchange writes the combined list only if the field still holds the
                    // snapshot, and it returns what it found. If another add or remove got in
                    // first, that value differs, so the loop rebuilds from it and no subscription
                    // is lost. Combining with a null snapshot yields just the new handler.
                    currentHandler = Interlocked.CompareExchange(ref _servoFocusStateChanged, combined, lastHandler);

                } while (currentHandler != lastHandler);
			}
			remove
			{
                EventHandler<ServoFocusStateChangedEventArgs> lastHandler;
			    EventHandler<ServoFocusStateChangedEventArgs> currentHandler = _servoFocusStateChanged;

                do
                {
                    lastHandler = currentHandler;
                    // Delegate.Remove drops the last matching occurrence, leaves the list
                    // unchanged if the handler is absent, and yields null when the final handler
                    // goes.
                    EventHandler<ServoFocusStateChangedEventArgs> combined = (EventHandler<ServoFocusStateChangedEventArgs>) Delegate.Remove(lastHandler, value);
                    currentHandler = Interlocked.CompareExchange(ref _servoFocusStateChanged, combined, lastHandler);

                } while (currentHandler != lastHandler);
			}
		}

		/// <summary>
		/// Same compare-and-swap pattern as ServoFocusStateChanged, over _servoFocusChanged; being
		/// virtual, a subclass may replace the accessors.
		/// </summary>
		public virtual event EventHandler<ServoFocusChangedEventArgs> ServoFocusChanged {
			add
			{
                EventHandler<ServoFocusChangedEventArgs> lastHandler;
                EventHandler<ServoFocusChangedEventArgs> currentHandler = _servoFocusChanged;
				
                do
				{
                    lastHandler = currentHandler;
				    EventHandler<ServoFocusChangedEventArgs> combined = (EventHandler<ServoFocusChangedEventArgs>) Delegate.Combine(lastHandler, value);
                    currentHandler = Interlocked.CompareExchange(ref _servoFocusChanged, combined, lastHandler);

                } while (currentHandler != lastHandler);
			}
			remove
			{
                EventHandler<ServoFocusChangedEventArgs> lastHandler;
			    EventHandler<ServoFocusChangedEventArgs> currentHandler = _servoFocusChanged;

                do
                {
                    lastHandler = currentHandler;
                    EventHandler<ServoFocusChangedEventArgs> combined = (EventHandler<ServoFocusChangedEventArgs>) Delegate.Remove(lastHandler, value);
                    currentHandler = Interlocked.CompareExchange(ref _servoFocusChanged, combined, lastHandler);

                } while (currentHandler != lastHandler);
			}
		}

		private EventHandler<ServoFocusChangedEventArgs> _servoFocusChanged;
        
		public virtual ServoFocusState ServoFocusState
		{
			get { return _state; }
			protected set
			{
                // Storing before raising lets handlers read the new state. The event fires on
                // every set, even when the value is unchanged, and a handler exception reaches the
                // setter's caller.
                _state = value;
                this.OnServoFocusStateChanged(this, new ServoFocusStateChangedEventArgs(value));
			}
		}

        private void OnServoFocusStateChanged(object sender, ServoFocusStateChangedEventArgs e)
        {
            // Copying to a local means a concurrent remove that empties the list after the null
            // check cannot cause a null invocation.
            EventHandler<ServoFocusStateChangedEventArgs> handler = _servoFocusStateChanged;

            if (handler != null)
            {
                handler(sender, e);
            }
        }

        /// <summary>
        /// Re-enumerates ListSupportedParameterTypes on each check; an empty list makes every type
        /// unsupported.
        /// </summary>
        public virtual bool IsSupported(ServoFocusParameterType servoFocusParameterType)
        {
            return ListSupportedParameterTypes().Contains(servoFocusParameterType);
        }

        public abstract IEnumerable<ServoFocusParameterType> ListSupportedParameterTypes();

        public abstract IServoFocusAdvancedParameter CreateParameter(ServoFocusParameterType servoFocusParameterType);

        public abstract void SetParameter(IServoFocusAdvancedParameter parameter);

        public virtual IAsyncResult BeginSetParameter(IServoFocusAdvancedParameter parameter, AsyncCallback callback, object state)
        {
            return AsyncHelper.BeginMethod<IServoFocusAdvancedParameter>(SetParameter, parameter, callback, state);
        }

        public virtual IAsyncResult BeginSetParameter(IServoFocusAdvancedParameter parameter, AsyncCallback callback)
        {
            return this.BeginSetParameter(parameter, callback, null);
        }

        public virtual void EndSetParameter(IAsyncResult asyncResult)
        {
            AsyncHelper.EndMethod(asyncResult);
        }
        
        public abstract IServoFocusAdvancedParameter GetParameter(ServoFocusParameterType parameter);

        public virtual IAsyncResult BeginGetParameter(ServoFocusParameterType parameter, AsyncCallback callback, object state)
        {
            return AsyncHelper.BeginMethod<ServoFocusParameterType, IServoFocusAdvancedParameter>(this.GetParameter, parameter, callback, state);
        }

        public virtual IAsyncResult BeginGetParameter(ServoFocusParameterType parameter, AsyncCallback callback)
        {
            return this.BeginGetParameter(parameter, callback, null);
        }

        public virtual IServoFocusAdvancedParameter EndGetParameter(IAsyncResult asyncResult)
        {
            return AsyncHelper.EndMethod<IServoFocusAdvancedParameter>(asyncResult);
        }
    }
}
