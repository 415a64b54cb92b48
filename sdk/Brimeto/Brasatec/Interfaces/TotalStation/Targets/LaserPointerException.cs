namespace Brimeto.Brasatec.Interfaces.TotalStation.Targets
{
	/// <summary>
	/// This exception will be thrown if Laser Pointer is enabled but disable is required
	/// </summary>
	public class LaserPointerException : TargetNotSupportedException
	{
		/// <summary>
		/// Derives from TargetNotSupportedException, so handlers for that type also catch this
		/// case.
		/// </summary>
		public LaserPointerException() : base("Laser pointer has to be disabled.")
		{}
	}
}
