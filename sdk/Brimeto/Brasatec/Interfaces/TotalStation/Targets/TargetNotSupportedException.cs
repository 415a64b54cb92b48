/*
 * Base exception for unsupported target actions. The parameterless form uses a default message,
 * and derived exceptions pass their own text.
 */
namespace Brimeto.Brasatec.Interfaces.TotalStation.Targets
{
    public class TargetNotSupportedException : Brimeto.Brasatec.BrasatecException
	{
		public TargetNotSupportedException()
			: this("Target does not support the desired action.")
		{
		}

		public TargetNotSupportedException(string message)
			: base(message)
		{}
	}
}
