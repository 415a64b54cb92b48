using System;
using Brimeto.Brasatec.Interfaces.Vision.CaptureParameter;
using Brimeto.Brasatec.Interfaces.Vision.Camera;
using Brimeto.Brasatec.Interfaces.Vision.Focus;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Vision.Focus
{
    /// <summary>
    /// The Focus is for positioning the lens or lenses at proper distance from the face plate (Sensor) in order to obtain a sharp image. 
    /// A sharp image is the combination of several imaging parameters including contrast, color saturation and sharpness of the edges. For more details please see Imaging Properties.
    /// Auto focus motors are designed to meet the high tolerance of lens working distance criteria. 
    /// In a device with an auto focus component, it is recommended that this function be static. Static auto focus, once reached a focal position, remains in the same position to maintain the sharp image, without refocusing by moving lens position.
    /// </summary>
    public abstract class CameraFeatureFocusBase : ICameraFeatureFocus
    {
        private FocusState currentFocusState;
        private FocusMode focusMode;
        private int minimumStepperPosition;
        private int maximumStepperPosition;
        /// <summary>
        /// Occurs when the focus state changes.
        /// </summary>
        public event EventHandler<FocusStateChangedEventArgs> FocusStateChanged;

        /// <summary>
        /// Occurs when the focus position changes.
        /// </summary>
        public event EventHandler<FocusChangedEventArgs> FocusChanged;

        /// <summary>
        /// Set the lens focal position. 
        /// </summary>
        /// <param name="stepperPosition">Stepper position</param>
        public abstract void SetFocus(int stepperPosition);

        /// <summary>
        /// Returns the current lens focal position. 
        /// </summary>
        /// <returns>The current stepper position</returns>
		public abstract int GetFocus();

        /// <summary>
        /// Returns or sets the focus state.
        /// </summary>
        /// <see cref="FocusState"/>
        public virtual FocusState CurrentFocusState
        {
            get
            {
                return currentFocusState; 
            }
			protected set
			{
				// The field is stored before the event is raised, so a handler that reads
				// CurrentFocusState sees the new value. The event fires on every assignment, even
				// when the new state equals the old one, so a derived class that sets the same
				// state twice raises it twice.
				currentFocusState = value;
				//Raise the focus state changed event if we have a handler attached
				if (this.FocusStateChanged != null)
					this.FocusStateChanged(this, new FocusStateChangedEventArgs(currentFocusState));

			}
        }

        /// <summary>
        /// Changes the focus mode of the feature.
        /// </summary>
        /// <param name="mode">Mode.</param>
        protected abstract void ChangeFocusMode(FocusMode mode);

        /// <summary>
        /// Gets or sets the focus mode.
        /// </summary>
		/// <see cref="FocusMode"/>
		public FocusMode FocusMode
        {
            get
            {
                return focusMode;
            }
            set
            {
                // Setting the mode that is already current is a no-op: ChangeFocusMode is not
                // called and nothing else happens.
                if (focusMode != value)
                {
                    // ChangeFocusMode runs before the field is updated, so if it throws, FocusMode
                    // still reports the previous mode and a later set with the same value will try
                    // the change again.
                    ChangeFocusMode(value);
                    focusMode = value;
                }
            }
        }

        /// <summary>
        /// Returns the minimal valid stepper position. 
        /// </summary>
        public int MinimalStepperPosition
        {
            get { 
                return minimumStepperPosition; 
            }
			protected set
			{
				// The base class never checks the stored value against MaximalStepperPosition or
				// against values passed to SetFocus; derived classes set both bounds.
				minimumStepperPosition = value;
			}
        }

        /// <summary>
        /// Returns the maximal valid stepper position. 
        /// </summary>
        public int MaximalStepperPosition
        {
            get {
                return maximumStepperPosition;
            }
			protected set
			{
				maximumStepperPosition = value;
			}   
		}

        /// <summary>
        /// Set the lens focal position to a given distance in mm.
        /// </summary>
        /// <param name="distance">Focus distance in mm.</param>
        public abstract void FocusToDistance(double distance);

        /// <summary>
        /// Returns the current focus distance.
        /// </summary>
        /// <returns>Focus distance in mm.</returns>
        public abstract double GetCurrentFocusDistance();


        /// <summary>
		/// Returns true if the camera feature supports the given capture parameter type. Otherwise false is returned.
		/// </summary>
		/// <param name="captureParameterType">Capture parameter type.</param>
		/// <returns>True if the camera feature supports the given capture parameter type. Otherwise false is returned.</returns>
		/// <seealso cref="ICaptureParameter"/>
		/// <seealso cref="CaptureParameterType"/>
		/// <seealso cref="ListSupportedCaptureParameterTypes"/>
        public abstract bool IsSupported(CaptureParameterType captureParameterType);


        /// <summary>
		/// Creates a new capture parameter of the given type. <see cref="IsSupported"/>
		/// </summary>
		/// <param name="type">Capture parameter type.</param>
		/// <returns></returns>
		/// <seealso cref="IsSupported"/>
		/// <seealso cref="ICaptureParameter"/>
		/// <seealso cref="CaptureParameterType"/>
		/// <seealso cref="ListSupportedCaptureParameterTypes"/>
        public abstract ICaptureParameter CreateCaptureParameter(CaptureParameterType type);


        /// <summary>
		/// Returns a list of all capture parameter which are supported by this feature.
		/// </summary>
		/// <returns>List of all capture parameter</returns>
		/// <seealso cref="ICaptureParameter"/>
		/// <seealso cref="CaptureParameterType"/>
		/// <seealso cref="IsSupported"/>
		/// <seealso cref="CreateCaptureParameter"/>
        public abstract System.Collections.Generic.IEnumerable<CaptureParameterType> ListSupportedCaptureParameterTypes();

        #region async api
        /// <summary>
        /// Begins the asynchronous Set the lens focal position operation. This method wraps a call to SetFocus(int stepperPosition) within an <see cref="IAsyncResult"/>. 
        /// </summary>
        /// <param name="stepperPosition">Stepper position</param>
        /// <param name="callback">An optional asynchronous callback, to be called when the Set the lens focal position operation is complete.</param>
        /// <param name="state">A user-provided object that distinguishes this particular asynchronous opeartion request from other requests.</param>
        /// <returns>An <see cref="IAsyncResult"/>. for closing this operation use EndSetFocus().</returns>
        public IAsyncResult BeginSetFocus(int stepperPosition, AsyncCallback callback, object state)
        {
            // SetFocus is passed as a delegate, so a derived override is what runs inside the
            // asynchronous operation; any exception it throws is left to AsyncHelper and
            // EndSetFocus.
            return AsyncHelper.BeginMethod<int>(SetFocus, stepperPosition, callback, state);
        }
        /// <summary>
        /// Begins the asynchronous Sets the lens focal position operation. This method wraps a call to SetFocus(int stepperPosition) within an <see cref="IAsyncResult"/>. 
        /// </summary>
        /// <param name="stepperPosition">Stepper position</param>
        /// <param name="callback">An optional asynchronous callback, to be called when the Sets the lens focal position operation is complete.</param>
        /// <returns>An <see cref="IAsyncResult"/>. for closing this operation use EndSetFocus().</returns>
        public IAsyncResult BeginSetFocus(int stepperPosition, AsyncCallback callback)
        {
            // Passes null as state; the callback, if given, still runs when the operation
            // completes.
            return BeginSetFocus(stepperPosition ,callback,null);
        }
        /// <summary>
        /// Finishing the asynchronous Set the lens focal position operation. This method wraps a call to calling EndInvoke within an <see cref="IAsyncResult"/>.
        /// </summary>
        /// <param name="asyncResult">An <see cref="IAsyncResult"/> that represents an asynchronous call </param>
        public void EndSetFocus(IAsyncResult asyncResult)
        {
            // Pair each BeginSetFocus with exactly one EndSetFocus on the result it returned.
            AsyncHelper.EndMethod(asyncResult);
        }

        /// <summary>
        /// Begins the asynchronous Get the lens focal position. This method wraps a call to GetFocus() within an <see cref="IAsyncResult"/>. 
        /// </summary>
        /// <param name="callback">An optional asynchronous callback, to be called when the Get the lens focal position operation is complete.</param>
        /// <param name="state">A user-provided object that distinguishes this particular asynchronous opeartion request from other requests.</param>
        /// <returns>An <see cref="IAsyncResult"/>. for closing this operation use EndGetFocus().</returns>
        public System.IAsyncResult BeginGetFocus(System.AsyncCallback callback, object state)
        {
            // Uses the overload without an argument; the int result of GetFocus is collected by
            // EndGetFocus with the same type argument.
            return AsyncHelper.BeginMethod<int>(GetFocus, callback, state);
        }
        /// <summary>
        /// Begins the asynchronous Get the lens focal position operation. This method wraps a call to GetFocus() within an <see cref="IAsyncResult"/>. 
        /// </summary>
        /// <param name="callback">An optional asynchronous callback, to be called when the Get the lens focal position operation is complete.</param>
        /// <returns>An <see cref="IAsyncResult"/>. for closing this operation use EndGetFocus().</returns>
        public IAsyncResult BeginGetFocus(AsyncCallback callback)
        {
            return this.BeginGetFocus(callback, null);
        }
        /// <summary>
        /// Finishing the asynchronous Get the lens focal position operation. This method wraps a call to calling EndInvoke within an <see cref="IAsyncResult"/>.
        /// </summary>
        /// <param name="asyncResult">An <see cref="IAsyncResult"/> that represents an asynchronous call </param>
        public int EndGetFocus(IAsyncResult asyncResult)
        {
            // The type argument must match the int given to BeginMethod in BeginGetFocus.
            return AsyncHelper.EndMethod<int>(asyncResult);
        }

        /// <summary>
        /// Begins the asynchronous FocusToDistance operation. This method wraps a call to FocusToDistance(double distance) within an <see cref="IAsyncResult"/>. 
        /// </summary>
        /// <param name="distance"> Focus distance in mm.</param>
        /// <param name="callback">An optional asynchronous callback, to be called when the FocusToDistance operation is complete.</param>
        /// <param name="state">A user-provided object that distinguishes this particular asynchronous opeartion request from other requests.</param>
        /// <returns>An <see cref="IAsyncResult"/>. for closing this operation use EndFocusToDistance().</returns>
        public virtual IAsyncResult BeginFocusToDistance(double distance, AsyncCallback callback, object state)
        {
            // BeginFocusToDistance and EndFocusToDistance are virtual, so a derived class that
            // overrides one of them should override its partner as well.
            return AsyncHelper.BeginMethod<double>(FocusToDistance, distance, callback, state);
        }
        /// <summary>
        /// Begins the asynchronous FocusToDistance operation. This method wraps a call to FocusToDistance(double distance) within an <see cref="IAsyncResult"/>. 
        /// </summary>
        /// <param name="distance"> Focus distance in mm.</param>
        /// <param name="callback">An optional asynchronous callback, to be called when the FocusToDistance operation is complete.</param>
        /// <returns>An <see cref="IAsyncResult"/>. for closing this operation use EndFocusToDistance().</returns>
        public virtual IAsyncResult BeginFocusToDistance(double distance, AsyncCallback callback)
        {
            return this.BeginFocusToDistance(distance, callback, null);
        }
        /// <summary>
        /// Finishing the asynchronous FocusToDistance operation. This method wraps a call to calling EndInvoke within an <see cref="IAsyncResult"/>.
        /// </summary>
        /// <param name="asyncResult">An <see cref="IAsyncResult"/> that represents an asynchronous call </param>
        public virtual void EndFocusToDistance(IAsyncResult asyncResult)
        {
            AsyncHelper.EndMethod(asyncResult);
        }


        /// <summary>
        /// Begins the asynchronous Get the focus distance operation. This method wraps a call to GetCurrentFocusDistance() within an <see cref="IAsyncResult"/>. 
        /// </summary>
        /// <param name="callback">An optional asynchronous callback, to be called when the Get the focus distance operation is complete.</param>
        /// <param name="state">A user-provided object that distinguishes this particular asynchronous opeartion request from other requests.</param>
        /// <returns>An <see cref="IAsyncResult"/>. for closing this operation use EndGetCurrentFocusDistance().</returns>
        public IAsyncResult BeginGetCurrentFocusDistance(AsyncCallback callback, object state)
        {
            // The double result of GetCurrentFocusDistance is collected by
            // EndGetCurrentFocusDistance with the same type argument.
            return AsyncHelper.BeginMethod<double>(GetCurrentFocusDistance, callback, state);
        }
        /// <summary>
        /// Begins the asynchronous Get the focus distance operation. This method wraps a call to GetCurrentFocusDistance() within an <see cref="IAsyncResult"/>. 
        /// </summary>
        /// <param name="callback">An optional asynchronous callback, to be called when the Get the focus distance operation is complete.</param>
        /// <returns>An <see cref="IAsyncResult"/>. for closing this operation use EndGetCurrentFocusDistance().</returns>
        public IAsyncResult BeginGetCurrentFocusDistance(AsyncCallback callback)
        {
            return this.BeginGetCurrentFocusDistance(callback, null);
        }
        /// <summary>
        /// Finishing the asynchronous Get the focus distance operation. This method wraps a call to calling EndInvoke within an <see cref="IAsyncResult"/>.
        /// </summary>
        /// <param name="asyncResult">An <see cref="IAsyncResult"/> that represents an asynchronous call </param>
        public double EndGetCurrentFocusDistance(IAsyncResult asyncResult)
        {
            // The type argument must match the double given to BeginMethod in
            // BeginGetCurrentFocusDistance.
            return AsyncHelper.EndMethod<double>(asyncResult);
        }
        #endregion

        /// <summary>
        /// The Camera Feature Type.
        /// </summary>
        public CameraFeatureType FeatureType
        {
            get
            {
                // This is a fixed value, so every focus feature reports the Focus type whatever
                // its derived class is.
                return CameraFeatureType.Focus;
            }
        }
    }
}
