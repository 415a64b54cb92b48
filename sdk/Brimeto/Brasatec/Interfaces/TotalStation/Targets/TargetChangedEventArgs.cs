using System;
using Brimeto.Brasatec.Interfaces.TotalStation;

namespace Brimeto.Brasatec.Interfaces.TotalStation.Targets
{
	/// <summary>
	/// Called if target configuration was changed
	/// </summary>
	public class TargetChangedEventArgs : EventArgs
	{
        /// <summary>
        /// Carries the newly configured target; null is not rejected.
        /// </summary>
        public TargetChangedEventArgs(ITarget target)
		{
			Target = target;
		}

        public ITarget Target { get; private set; }
	}
}
