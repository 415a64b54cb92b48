using System;
using System.Collections.Generic;
using Brimeto.Brasatec.Interfaces.Vision.Camera;
using Brimeto.Brasatec.Interfaces.Vision.CaptureParameter;
using Brimeto.Brasatec.Interfaces.Vision.Image;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Vision.Image
{
    /// <summary>
    /// Base for image camera features that rejects a second capture while one is in progress on the
    /// same instance, for both the synchronous calls and the Begin/End calls.
    /// </summary>
    public abstract class CameraFeatureImageBase : ICameraFeatureImage
    {
        private bool _isCaptureImageRunning;

        private readonly object _captureLock = new object();

        public CameraFeatureType FeatureType
        {
            get { return CameraFeatureType.Image; }
        }

        /// <summary>
        /// Returns if a specific CaptureParameterType is supported from the implementation.
        /// </summary>
        /// <remarks>
        /// Not all implementations support all CaptureParameterType.
        /// Make sure the implementation supports the the specific CaptureParameter before trying to override a value!
        /// </remarks>
        /// <param name="captureParameterType">The capture parameter type</param>
        /// <returns>True if the CaptureParameterType is supported otherwise false</returns>
        public abstract bool IsSupported(CaptureParameterType captureParameterType);

        /// <summary>
        /// This method creates an instance of type ICaptureParameter.
        /// </summary>
        /// <remarks>
        /// The method can be used to create CaptureParameter instances only if the type is supported by the camera implementation.
        /// This can be checked by calling IsSupported.
        /// </remarks>
        /// <param name="type">The type parameter specifies the type of ICaptureParameter to create.</param>
        /// <returns>An instance of type ICaptureParameter.</returns>
        public abstract ICaptureParameter CreateCaptureParameter(CaptureParameterType type);

        /// <summary>
        /// This method returns all supported CaptureParameterType
        /// </summary>
        /// <returns>IEnumerable of CaptureParameterType</returns>
        public abstract IEnumerable<CaptureParameterType> ListSupportedCaptureParameterTypes();

        /// <summary>
        /// Method to capture an image
        /// </summary>
        /// <param name="captureParameters">The parameters of the capture</param>
        /// <returns>The image capture</returns>
        protected abstract ICapture CaptureImageInternal(IEnumerable<IImageCaptureParameter> captureParameters);

        /// <summary>
        /// Method to capture an image
        /// </summary>
        /// <returns>The image capture</returns>
        protected abstract ICapture CaptureImageInternal();

        /// <summary>
        /// Method to capture an image
        /// </summary>
        /// <exception cref="SensorBusyException">If camera is busy, an exception is thrown.</exception>
        /// <returns>The image capture</returns>
        public ICapture CaptureImage()
        {
            // The flag is checked and set under a lock, so only one of two overlapping calls can
            // pass this check.
            lock (_captureLock)
            {
                if (_isCaptureImageRunning)
                {
                    throw new SensorBusyException("Capture image already running");
                }
                _isCaptureImageRunning = true;
            }

            // The flag is cleared in finally, so a capture that throws does not leave the camera
            // reported as busy forever.
            try
            {
                return CaptureImageInternal();
            }
            finally
            {
                lock (_captureLock) { _isCaptureImageRunning = false; }
            }
        }

        /// <summary>
        /// Method to capture an image with given parameters
        /// </summary>
        /// <param name="captureParameters">Capture parameters</param>
        /// <exception cref="SensorBusyException">If camera is busy, an exception is thrown.</exception>
        /// <returns>The image capture</returns>
        public ICapture CaptureImage(IEnumerable<IImageCaptureParameter> captureParameters)
        {
            // This overload shares the same flag as the parameterless capture, so a capture with
            // parameters also blocks a plain capture and the other way round.
            lock (_captureLock)
            {
                if (_isCaptureImageRunning)
                {
                    throw new SensorBusyException("Capture image already running");
                }
                _isCaptureImageRunning = true;
            }

            try
            {
                // The parameters are passed through unchanged; any checking of null or unsupported
                // parameters is left to CaptureImageInternal.
                return CaptureImageInternal(captureParameters);
            }
            finally
            {
                lock (_captureLock) { _isCaptureImageRunning = false; }
            }
        }

        /// <summary>
        /// Implements the asynchroneous CaptureImage method via BeginCaptureImage/EndCaptureImage pattern.
        /// </summary>
        /// <param name="callback">A AsyncCallback delegate that references the method to invoke when the operation completed</param>
        /// <param name="state">The state is held</param>
        /// <returns>An asynchroneous result to track the result of the CaptureImage method</returns>
        public virtual IAsyncResult BeginCaptureImage(AsyncCallback callback, object state)
        {
            // The capture runs through AsyncHelper, so the busy check applies to it as well;
            // SensorBusyException comes from the asynchronous call, not from this method.
            return AsyncHelper.BeginMethod<ICapture>(CaptureImage, callback, state);
        }

        /// <summary>
        /// Implements the asynchroneous CaptureImage method via BeginCaptureImage/EndCaptureImage pattern.
        /// </summary>
        /// <param name="captureParameters">Capture parameters</param>
        /// <param name="callback">A AsyncCallback delegate that references the method to invoke when the operation completed</param>
        /// <param name="state">The state is held</param>
        /// <returns>An asynchroneous result to track the result of the CaptureImage method</returns>
        public virtual IAsyncResult BeginCaptureImage(IEnumerable<IImageCaptureParameter> captureParameters, AsyncCallback callback, object state)
        {
            // The parameter sequence is handed over as is, so a lazily built sequence is only
            // enumerated when the capture runs.
            return AsyncHelper.BeginMethod<IEnumerable<IImageCaptureParameter>, ICapture>(CaptureImage, captureParameters, callback, state);
        }

        /// <summary>
        /// Implements the asynchroneous CaptureImage method via BeginCaptureImage/EndCaptureImage pattern.
        /// </summary>
        /// <param name="asyncResult">The IAsyncResult from BeginCaptureImage</param>
        /// <returns>The image capture</returns>
        public virtual ICapture EndCaptureImage(IAsyncResult asyncResult)
        {
            // Must be given the IAsyncResult from BeginCaptureImage; the capture result or its
            // exception comes back from here.
            return AsyncHelper.EndMethod<ICapture>(asyncResult);
        }
    }
}
