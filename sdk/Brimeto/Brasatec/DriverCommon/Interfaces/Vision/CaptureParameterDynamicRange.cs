/*
 * Wraps a single DynamicRange value and exposes it under the DynamicRange capture parameter type.
 * The constructor and the public setter both store whatever value they receive, with no check
 * against any list of supported ranges.
 */
using System;
using Brimeto.Brasatec.Interfaces.Vision.CaptureParameter;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Vision
{
    public class CaptureParameterDynamicRange : ICaptureParameterDynamicRange
    {
        private DynamicRange _capturedDynamicRange;

        public CaptureParameterDynamicRange( DynamicRange range )
        {
            DynamicRange = range;
        }

        #region ICaptureParameter
        public CaptureParameterType Type
        {
            get
            {
                return CaptureParameterType.DynamicRange;
            }
        }
        #endregion

        #region ICaptureParameterDynamicRange

        public DynamicRange DynamicRange
        {
            get
            {
                return this._capturedDynamicRange;
            }
            set
            {
                this._capturedDynamicRange = value;
            }
        }
        #endregion
    }
}
