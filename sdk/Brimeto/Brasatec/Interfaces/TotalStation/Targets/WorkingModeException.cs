namespace Brimeto.Brasatec.Interfaces.TotalStation.Targets
{
	/// <summary>
	/// This exception will be thrown if the operation is not allowed in the current working mode
	/// </summary>
	public class WorkingModeException : TargetNotSupportedException
	{
		/// <summary>
		/// Derives from TargetNotSupportedException, so handlers for that type also catch this
		/// case.
		/// </summary>
		public WorkingModeException() : base("Operation is not allowed in current working mode.")
		{}
	}
}
