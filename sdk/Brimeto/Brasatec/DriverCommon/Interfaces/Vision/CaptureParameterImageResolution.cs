/*
 * Keeps the list of resolutions a device supports and the currently selected resolution, exposed
 * under the ImageResolution capture parameter type. The Resolution setter stores any value it is
 * given, so staying within the list depends on callers checking with IsSupported. IsSupported uses
 * Contains, which compares with the equality defined for Resolution.
 */
using System.Collections.Generic;
using System.Linq;

using Brimeto.Brasatec.Interfaces.Vision.CaptureParameter;
using Brimeto.Brasatec.Interfaces.Vision.Image;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Vision
{
    public class CaptureParameterImageResolution : ICaptureParameterImageResolution
    {
        public CaptureParameterImageResolution( IEnumerable<Resolution> supportedResolutions, Resolution defaultResolution )
        {
            _SupportedResolutions = supportedResolutions;
            // The default goes through the property setter, which performs no check against the
            // supported list.
            Resolution = defaultResolution;
        }

        #region ICaptureParameterImageResolution
        public IEnumerable<Resolution> ListSupportedResolutions()
        {
            return _SupportedResolutions;
        }

        public bool IsSupported( Resolution imageResolution )
        {
            return ListSupportedResolutions().Contains( imageResolution );
        }

        public Resolution Resolution
        {
            get
            {
                return _Resolution;
            }
            set
            {
                _Resolution = value;
            }
        }
        #endregion

        #region ICaptureParameter
        public CaptureParameterType Type
        {
            get
            {
                return CaptureParameterType.ImageResolution;
            }
        }
        #endregion

        #region Private
        private readonly IEnumerable<Resolution> _SupportedResolutions;
        private Resolution _Resolution;
        #endregion
    }
}
