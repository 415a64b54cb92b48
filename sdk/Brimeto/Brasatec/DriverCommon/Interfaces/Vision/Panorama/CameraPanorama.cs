/*
 * Provides an abstract base for a camera's panoramic-capture feature, along with a small value
 * type for panorama estimates. Subclasses supply starting, stopping, estimating and the
 * capture-parameter support. The base hands StartPanorama and StopPanorama to AsyncHelper to give
 * the Begin/End asynchronous pairs. It also supplies the protected State setter and the Fire
 * helpers that subclasses use to raise the feature's events. PanoramaEstimate turns its completed
 * and total image counts into a whole-number percentage.
 */
using System;
using System.Collections.Generic;
using Brimeto.Brasatec.Interfaces.Utilities.Time;
using Brimeto.Brasatec.Interfaces.Vision.Camera;
using Brimeto.Brasatec.Interfaces.Vision.CaptureParameter;
using Brimeto.Brasatec.Interfaces.Vision.Panorama;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Vision.Panorama
{
    /// <inheritdoc />
    public abstract class CameraFeaturePanoramaBase : ICameraFeaturePanorama
    {
        /// <inheritdoc />
        public event EventHandler<PanoramaStateChangedEventArgs> PanoramaStateChanged;

        /// <inheritdoc />
        public event EventHandler<PanoramaUpdateEventArgs> PanoramaImage;

        /// <inheritdoc />
        public event EventHandler<PanoramaStatusUpdateEventArgs> PanoramaStatusUpdate;

        private PanoramaState _state;

        /// <inheritdoc /> 
        public abstract bool IsSupported(CaptureParameterType captureParameterType);

        /// <inheritdoc /> 
        public virtual PanoramaState State
        {
            get => _state;
            protected set
            {
                // Returning early on an equal value means subscribers are notified only on a real
                // change, and the event carries the new state.
                if (_state == value) return;
                _state = value;
                PanoramaStateChanged?.Invoke(this, new PanoramaStateChangedEventArgs(_state));
            }
        }

        /// <inheritdoc /> 
        public abstract ICaptureParameter CreateCaptureParameter(CaptureParameterType type);

        /// <inheritdoc /> 
        public abstract IEnumerable<CaptureParameterType> ListSupportedCaptureParameterTypes();

        /// <inheritdoc /> 
        public CameraFeatureType FeatureType { get; } = CameraFeatureType.Panoramic;

        public virtual IAsyncResult BeginStartPanorama(IEnumerable<IPanoramicCaptureParameter> captureParameters, AsyncCallback callback, object state)
        {
            // StartPanorama is passed as the work to run, so the subclass's override does the
            // capture; finish each call with EndStartPanorama.
            return AsyncHelper.BeginMethod<IEnumerable<IPanoramicCaptureParameter>>(StartPanorama, captureParameters, callback, state);
        }
        public virtual IAsyncResult BeginStartPanorama(IEnumerable<IPanoramicCaptureParameter> captureParameters, AsyncCallback callback) { return BeginStartPanorama(captureParameters, callback, null); }
        public virtual void EndStartPanorama(IAsyncResult asyncResult)
        {
            AsyncHelper.EndMethod(asyncResult);
        }

        /// <inheritdoc /> 
        public abstract void StartPanorama(IEnumerable<IPanoramicCaptureParameter> captureParameters);

        public virtual IAsyncResult BeginStopPanorama(AsyncCallback callback, object state)
        {
            // StopPanorama takes no arguments, so it is wrapped in an Action rather than passed
            // with a parameter like StartPanorama.
            return AsyncHelper.BeginMethod(new Action(StopPanorama), callback, state);
        }
        public virtual IAsyncResult BeginStopPanorama(AsyncCallback callback) { return BeginStopPanorama(callback, null); }
        public virtual void EndStopPanorama(IAsyncResult asyncResult)
        {
            AsyncHelper.EndMethod(asyncResult);
        }

        /// <inheritdoc /> 
        public abstract void StopPanorama();

        /// <inheritdoc /> 
        public abstract IPanoramaEstimate EstimatePanorama(IEnumerable<IPanoramicCaptureParameter> captureParameters);

        protected void FirePanoramaImageUpdate(PanoramaUpdateEventArgs args)
        {
            // Copying the delegate to a local before the null check means a handler removed
            // between the check and the call cannot cause a null invoke.
            var handler = PanoramaImage;
            handler?.Invoke(this, args);
        }

        protected void FirePanoramaStatusUpdate(PanoramaStatusUpdateEventArgs args)
        {
            var handler = PanoramaStatusUpdate;
            handler?.Invoke(this, args);
        }

        protected Exception Exception;
        protected void FirePanoramaCompleteEvent(BrasatecException exception)
        {
            // The exception is recorded in the protected Exception field, where subclasses can
            // read it.
            Exception = exception;
        }
    }

    /// <inheritdoc />
    public class PanoramaEstimate : IPanoramaEstimate
    {
        /// <summary>
        /// Gets the progress of the panorama capture in percent.
        /// </summary>
        public int Progress
        {
            get
            {
                // A zero total returns 0 so the division below never divides by zero.
                if (ImagesTotal == 0) return 0;
                // Multiplying before dividing keeps integer precision: 3 of 8 images gives 300 / 8
                // = 37, whereas dividing first would give 3 / 8 = 0.
                return (100 * ImagesCompleted) / ImagesTotal;
            }
        }

        public PanoramaEstimate(int completed, int total, ITimeEstimate timeEstimate)
        {
            ImagesCompleted = completed;
            ImagesTotal = total;
            TimeEstimate = timeEstimate;
        }

        /// <inheritdoc />
        public int ImagesCompleted { get; private set; }

        /// <inheritdoc />
        public int ImagesTotal { get; private set; }

        /// <inheritdoc />
        public ITimeEstimate TimeEstimate { get; private set; }
    }
}
