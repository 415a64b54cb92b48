/*
 * Keeps the list of frame rates a device supports and the currently chosen maximum rate, exposed
 * under the FrameRateMaximum capture parameter type. Assignments through the FrameRateMaximum
 * setter are checked with IsSupported, which uses Contains over the supplied list.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Brimeto.Brasatec.Interfaces.Vision.CaptureParameter;
using Brimeto.Brasatec.Interfaces.Vision.Video;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Vision
{
    public class CaptureParameterFrameRateMaximum : ICaptureParameterFrameRateMaximum
    {
        public CaptureParameterFrameRateMaximum( IEnumerable<FrameRate> supportedFrameRates, FrameRate defaultFrameRate )
        {
            _supportedFrameRates = supportedFrameRates;
            // The default is stored directly in the field, so it is not checked against the
            // supported list the way later assignments are.
            _frameRateMaximum = defaultFrameRate;
        }
        #region ICaptureParameterFrameRateMaximum
        public IEnumerable<FrameRate> ListSupportedFrameRates()
        {
            return _supportedFrameRates;
        }

        public bool IsSupported( FrameRate frameRate )
        {
            return ListSupportedFrameRates().Contains( frameRate );
        }

        public FrameRate FrameRateMaximum
        {
            get
            {
                return _frameRateMaximum;
            }
            set
            {
                // An unsupported rate throws NotSupportedException and keeps the previous maximum.
                if( !IsSupported( value ) )
                {
                    throw new NotSupportedException( "Unsupported framerate." );
                }
                _frameRateMaximum = value;
            }
        }
        #endregion


        #region ICaptureParameter
        public CaptureParameterType Type
        {
            get
            {
                return CaptureParameterType.FrameRateMaximum;
            }
        }
        #endregion

        #region Private Members
        private readonly IEnumerable<FrameRate> _supportedFrameRates;
        private FrameRate _frameRateMaximum;
        #endregion
    }
}
