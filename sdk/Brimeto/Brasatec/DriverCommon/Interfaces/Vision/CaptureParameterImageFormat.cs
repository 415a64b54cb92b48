/*
 * Lists the image formats a device supports, builds format objects for them, and holds the
 * currently selected format under the ImageFormat capture parameter type. Construction selects a
 * format built from the first supported type. JPEG formats are built with the quality value passed
 * to the constructor.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Brimeto.Brasatec.DriverCommon.Interfaces.Vision.Image;
using Brimeto.Brasatec.Interfaces.Vision.CaptureParameter;
using Brimeto.Brasatec.Interfaces.Vision.Image;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Vision
{
    public class CaptureParameterImageFormat : ICaptureParameterImageFormat
    {
        public CaptureParameterImageFormat( IEnumerable<ImageFormatType> supportedFormats, double defaultQuality )
        {
            _SupportedImageFormatTypes = supportedFormats;
            // The quality has to be stored before the call below, because building a JPEG format
            // reads it.
            _quality = defaultQuality;
            // First throws InvalidOperationException when the supported list is empty, so at least
            // one format type is required.
            ImageFormat = CreateImageFormat( _SupportedImageFormatTypes.First() );
        }
        #region ICaptureParameterImageFormat
        public IEnumerable<ImageFormatType> ListSupportedImageFormatTypes()
        {
            return _SupportedImageFormatTypes;
        }

        public bool IsSupported( ImageFormatType imageFormatType )
        {
            return ListSupportedImageFormatTypes().Contains( imageFormatType );
        }

        public IImageFormat CreateImageFormat( ImageFormatType type )
        {
            // No IsSupported check is made here. RGB 24-bit and the basic unknown format both
            // produce an ImageFormatBasic that records which of the two was requested; any other
            // type throws ArgumentException.
            switch( type )
            {
                case ImageFormatType.Jpeg:
                    return new ImageFormatJpeg( this._quality );
                case ImageFormatType.Rgb24bit:
                case ImageFormatType.BasicUnknownFormat:
                    return new ImageFormatBasic( type );
                default:
                    throw new ArgumentException( "Unsupported Image format type.", "type" );
            }
        }

        public IImageFormat ImageFormat
        {
            get
            {
                return _Format;
            }
            set
            {
                _Format = value;
            }
        }
        #endregion

        #region ICaptureParameter
        public CaptureParameterType Type
        {
            get
            {
                return CaptureParameterType.ImageFormat;
            }
        }
        #endregion
        #region Private
        private readonly double _quality;
        private readonly IEnumerable<ImageFormatType> _SupportedImageFormatTypes;
        private IImageFormat _Format;
        #endregion
    }
}
