using Brimeto.Brasatec.Interfaces.TotalStation.Targets;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Targets
{
    /// <summary>
    /// Default target class that defines a laser pointer target which can be managed by the device.
    /// </summary>
    public class DefaultLaserPointerAdvancedTarget : DefaultTargetBase, ILaserPointerAdvancedTarget
    {

        #region private fields
        
        private LaserPointerOperationMode _opMode;
        
        #endregion

        #region constructor
        
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="operationMode">Operation mode of the laser point.</param>
        public DefaultLaserPointerAdvancedTarget(LaserPointerOperationMode operationMode)
            : base(TargetType.LaserPointerAdvanced)
        {
            // Any enum value is accepted; there is no supported-mode list for this target.
            OperationMode = operationMode;
        }
        #endregion

        #region ILaserPointerAdvancedTarget properties

        /// <summary>
        /// Sets or get the operation mode of the laser pointer.
        /// </summary>
        public LaserPointerOperationMode OperationMode
        {
            get { return _opMode; }
            set { _opMode = value; }
        }
        #endregion
    }
}
