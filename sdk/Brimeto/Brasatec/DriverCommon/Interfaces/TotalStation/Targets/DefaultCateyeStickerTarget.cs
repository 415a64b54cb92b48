using System.Collections.Generic;
using Brimeto.Brasatec.Interfaces.TotalStation.Targets;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Targets
{
    /// <summary>
    /// Default target class for a cateye sticker target.
    /// </summary>
    public class DefaultCateyeStickerTarget : DefaultPrismWithSizeTarget, ICateyeStickerTarget
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="supportedWorkingModes">List of supported WorkingMode.</param>
        /// <param name="initialWorkingMode">Initial WorkingMode.</param>
        /// <param name="targetSize">Target Size in meter</param>
        public DefaultCateyeStickerTarget(
            IEnumerable<WorkingMode> supportedWorkingModes,
            WorkingMode initialWorkingMode,
            double targetSize) : base(supportedWorkingModes, initialWorkingMode, targetSize, TargetType.CateyeSticker)
        {
        }
    }
}
