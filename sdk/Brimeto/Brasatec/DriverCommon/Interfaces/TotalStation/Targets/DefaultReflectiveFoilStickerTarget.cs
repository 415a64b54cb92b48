using System.Collections.Generic;
using Brimeto.Brasatec.Interfaces.TotalStation.Targets;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Targets
{
    /// <summary>
    /// Default target class for a reflextive foil sticker target.
    /// </summary>
    public class DefaultReflectiveFoilStickerTarget : DefaultPrismWithSizeTarget, IReflectiveFoilStickerTarget
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="supportedWorkingModes">List of supported WorkingMode.</param>
        /// <param name="initialWorkingMode">Initial WorkingMode.</param>
        /// <param name="targetSize">Target Size in meter</param>
        public DefaultReflectiveFoilStickerTarget(
            IEnumerable<WorkingMode> supportedWorkingModes,
            WorkingMode initialWorkingMode, double targetSize) : 
                base(supportedWorkingModes, initialWorkingMode, targetSize, TargetType.ReflectiveFoilSticker)
        {
        }
    }
}
