/*
 * Exception for the no-target case, whose message the caller must supply.
 */
using Brimeto.Brasatec;

namespace Brimeto.Brasatec.Interfaces.TotalStation.Targets
{
    public class NoTargetException : BrasatecException
    {
        public NoTargetException(string message) 
            : base(message)
        {
        }
    }
}
