/*
 * Holds a brightness setting together with the inclusive range it may take, and exposes it under
 * the Brightness capture parameter type. The range is fixed at construction through private
 * setters. Brightness can change later and is checked against that range on each assignment
 * through its setter.
 */
using Brimeto.Brasatec.Interfaces.Vision.CaptureParameter;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Vision
{
    public class CaptureParameterBrightness : ICaptureParameterBrightness
    {
        private int _Brightness;
        private int _MinBrightness;
        private int _MaxBrightness;

        /// <summary>
        /// The default value is written straight to the backing field, so unlike later assignments
        /// it does not pass through the range check in the Brightness setter.
        /// </summary>
        public CaptureParameterBrightness( int minBrightness, int maxBrightness, int defaultBrightness )
        {
            MinBrightness = minBrightness; 
            MaxBrightness = maxBrightness;
            _Brightness = defaultBrightness;
        }
        #region ICaptureParameter
        public CaptureParameterType Type
        {
            get
            {
                return CaptureParameterType.Brightness;
            }
        }
        #endregion

        #region ICaptureParameterBrightness
        public int MinBrightness
        {
            get
            {
                return _MinBrightness;
            }
            private set
            {
                _MinBrightness = value;
            }
        }
        public int MaxBrightness
        {
            get
            {
                return _MaxBrightness;
            }
            private set
            {
                _MaxBrightness = value;
            }
        }
        public int Brightness
        {
            get
            {
                return _Brightness;
            }
            set
            {
                // Both bounds are inclusive: with a range of 0 to 100, the values 0 and 100 are
                // stored, while -1 or 101 throw and leave the previous value unchanged.
                if( value < MinBrightness)
                {
                    throw new System.ArgumentOutOfRangeException("value", "Brightness must not be smaller than min brightness.");
                }
                if( value > MaxBrightness)
                {
                    throw new System.ArgumentOutOfRangeException("value", "Brightness must not be greater than max brightness.");
                }
                _Brightness = value;
            }
        }
        #endregion
    }
}
