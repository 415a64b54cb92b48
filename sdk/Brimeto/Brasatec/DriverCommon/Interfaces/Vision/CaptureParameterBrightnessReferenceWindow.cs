/*
 * Holds the center point and size of a brightness reference window in normalized coordinates,
 * exposed under the BrightnessReferenceWindow capture parameter type. All three values share the
 * same inclusive 0 to 1 range. The constructor assigns them through the validating setters, so an
 * out-of-range constructor argument throws instead of being stored.
 */
using Brimeto.Brasatec.Interfaces.Vision.CaptureParameter;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Vision
{
    public class CaptureParameterBrightnessReferenceWindow : ICaptureParameterBrightnessReferenceWindow
    {
        private double _NormalizedCenterColumn;
        private double _NormalizedCenterRow;
        private double _NormalizedWindowSize;

        public CaptureParameterBrightnessReferenceWindow( double normCol, double normRow, double normSize )
        {
            // Values are assigned in the order column, row, size; if one is out of range the
            // constructor throws at that point and no instance is returned.
            NormalizedCenterColumn = normCol;
            NormalizedCenterRow = normRow;
            NormalizedWindowSize = normSize;
        }
        #region ICaptureParameter
        public CaptureParameterType Type
        {
            get
            {
                return CaptureParameterType.BrightnessReferenceWindow;
            }
        }
        #endregion

        #region ICaptureParameterBrightnessReferenceWindow
        public double NormalizedCenterColumn
        {
            get
            {
                return _NormalizedCenterColumn;
            }
            set
            {
                // The bounds are inclusive, so 0.0 and 1.0 are both accepted while 1.01 or -0.01
                // throw; the row and size setters repeat the same check.
                if( value < 0.0 || value > 1.0 )
                {
                    throw new System.ArgumentOutOfRangeException( "value", "Value must be between 0 and 1." );
                }
                _NormalizedCenterColumn = value;
            }
        }
        public double NormalizedCenterRow
        {
            get
            {
                return _NormalizedCenterRow;
            }
            set
            {
                if( value < 0.0 || value > 1.0 )
                {
                    throw new System.ArgumentOutOfRangeException( "value", "Value must be between 0 and 1." );
                }
                _NormalizedCenterRow = value;
            }
        }
        public double NormalizedWindowSize
        {
            get
            {
                return _NormalizedWindowSize;
            }
            set
            {
                if( value < 0.0 || value > 1.0 )
                {
                    throw new System.ArgumentOutOfRangeException( "value", "Value must be between 0 and 1." );
                }
                _NormalizedWindowSize = value;
            }
        }
        #endregion
    }
}
