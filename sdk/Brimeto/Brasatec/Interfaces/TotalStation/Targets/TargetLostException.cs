/*
 * Exception for a lost target, built only from a caller-supplied message.
 */
namespace Brimeto.Brasatec.Interfaces.TotalStation.Targets
{
    public class TargetLostException : Brimeto.Brasatec.BrasatecException
	{
		public TargetLostException(string message)
			: base(message)
		{}
	}
}
