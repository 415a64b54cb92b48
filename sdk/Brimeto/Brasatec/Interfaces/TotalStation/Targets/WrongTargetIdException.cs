namespace Brimeto.Brasatec.Interfaces.TotalStation.Targets
{
	/// <summary>
	/// This exception will be thrown if Target not match to given Target ID
	/// </summary>
    public class WrongTargetIdException : Brimeto.Brasatec.BrasatecException
	{
		/// <summary>
		/// Takes only a message; callers must describe the mismatch themselves.
		/// </summary>
		public WrongTargetIdException(string message) : base(message)
		{}
	}

}
