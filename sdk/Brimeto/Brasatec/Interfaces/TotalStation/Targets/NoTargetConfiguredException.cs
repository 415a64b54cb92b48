/*
 * Exception for a missing target configuration. The parameterless form uses the text "No target
 * configured", and the two-argument form also keeps the causing exception.
 */
using System;
using Brimeto.Brasatec;

namespace Brimeto.Brasatec.Interfaces.TotalStation.Targets
{
    public class NoTargetConfiguredException : BrasatecException
    {
        public NoTargetConfiguredException()
            : this("No target configured")
        {
        }
        
        public NoTargetConfiguredException(string message) 
            : base(message)
        {
        }

        public NoTargetConfiguredException(string message, Exception inner) 
            : base(message, 0, inner)
        {
        }
    }
}
