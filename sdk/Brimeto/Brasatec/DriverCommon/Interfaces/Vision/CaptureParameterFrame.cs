/*
 * Offers the frame types a device supports, builds new frames of a chosen type, and holds the
 * currently selected frame under the Frame capture parameter type. CreateFrame and the Frame
 * property are independent: building a frame does not select it, so the caller assigns the result
 * to Frame itself. Each frame built here receives the same minimum and maximum that were given to
 * the constructor.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Brimeto.Brasatec.DriverCommon.Interfaces.Utilities.Frame;
using Brimeto.Brasatec.Interfaces.Utilities.Frame;
using Brimeto.Brasatec.Interfaces.Utilities.Types;

using Brimeto.Brasatec.Interfaces.Vision.CaptureParameter;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Vision
{
    public class CaptureParameterFrame : ICaptureParameterFrame
    {
        public CaptureParameterFrame( IEnumerable<FrameType> supportedFrameTypes, double min, double max )
        {
            _supportedFrameTypes = supportedFrameTypes;
            _defaultMinimum = min;
            _defaultMaximum = max;
        }

        #region ICaptureParameterFrame
        public IEnumerable<FrameType> ListAllFrameTypes()
        {
            return _supportedFrameTypes;
        }

        public IFrame CreateFrame( FrameType frameType )
        {
            // Membership is checked before the switch. A type missing from the supported list
            // throws ArgumentException even if a case below could build it. A type in the list
            // with no matching case reaches the default branch and throws
            // ArgumentOutOfRangeException instead.
            if( !ListAllFrameTypes().Contains( frameType ) )
            {
                throw new System.ArgumentException( "Unsupported frame type." );
            }

            switch( frameType )
            {
                case FrameType.Rectangular:
                    return new FrameRectangular( _defaultMinimum, _defaultMaximum );
                case FrameType.RectangularComplementary:
                    return new FrameRectangularComplementary( _defaultMinimum, _defaultMaximum );
                case FrameType.Polygonal:
                    return new FramePolygonal( _defaultMinimum, _defaultMaximum );
                case FrameType.Full:
                    return new FrameFull( _defaultMinimum, _defaultMaximum );
                case FrameType.Ring:
                    return new FrameRing( _defaultMinimum, _defaultMaximum );
                case FrameType.Dome:
                    return new FrameDome( _defaultMinimum, _defaultMaximum );
                case FrameType.Planar:
                    return new FramePlanar( _defaultMinimum, _defaultMaximum );
                default:
                    throw new ArgumentOutOfRangeException( "frameType", frameType, null );
            }
        }

        public IFrame Frame
        {
            get
            {
                return _Frame;
            }
            // No check ties the assigned frame to the supported types, and the value stays null
            // until something is assigned.
            set
            {
                _Frame = value;
            }
        }
        #endregion

        #region ICaptureParameter
        public CaptureParameterType Type
        {
            get
            {
                return CaptureParameterType.Frame;
            }
        }
        #endregion

        #region Private properties
        private readonly IEnumerable<FrameType> _supportedFrameTypes;
        private IFrame _Frame;
        private readonly double _defaultMinimum;
        private readonly double _defaultMaximum;
        #endregion
    }
}
