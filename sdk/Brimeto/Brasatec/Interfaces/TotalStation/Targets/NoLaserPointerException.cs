namespace Brimeto.Brasatec.Interfaces.TotalStation.Targets
{
	/// <summary>
	/// This exception will be thrown if Laser Pointer is disabled but enable is required
	/// </summary>
	public class NoLaserPointerException : TargetNotSupportedException
	{
		/// <summary>
		/// Derives from TargetNotSupportedException, so handlers for that type also catch this
		/// case.
		/// </summary>
		public NoLaserPointerException() : base("Laser pointer must be enabled.")
		{}
	}
}
