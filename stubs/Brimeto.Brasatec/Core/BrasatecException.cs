// Stands in for the SDK core's exception family: BrasatecException, SensorBusyException, NotSupportedModeException.
using System;

namespace Brimeto.Brasatec
{
    /// <summary>
    /// Base of the exceptions the SDK throws.
    /// </summary>
    public class BrasatecException : Exception
    {
        public BrasatecException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// The error code is kept as the exception's HResult.
        /// </summary>
        public BrasatecException(string message, int errorCode, Exception innerException)
            : base(message, innerException)
        {
            HResult = errorCode;
        }
    }

    /// <summary>
    /// Thrown when the sensor is already doing the requested kind of work.
    /// </summary>
    public class SensorBusyException : BrasatecException
    {
        public SensorBusyException(string message)
            : base(message)
        {
        }
    }

    /// <summary>
    /// Thrown when a mode or parameter type is not supported.
    /// </summary>
    public class NotSupportedModeException : BrasatecException
    {
        public NotSupportedModeException(string message)
            : base(message)
        {
        }
    }
}
