// Stands in for the SDK core's exception family: BrasatecException and the exceptions the SDK and the app throw or match by type.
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
        public SensorBusyException()
            : this("Sensor is busy")
        {
        }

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

    /// <summary>
    /// Thrown when a call needs a connected instrument.
    /// </summary>
    public class NotConnectedException : BrasatecException
    {
        public NotConnectedException()
            : base("Sensor is not connected")
        {
        }
    }

    /// <summary>
    /// Thrown when the instrument doesn't allow the operation (e.g. deleting a file).
    /// </summary>
    public class OperationNotSupportedException : BrasatecException
    {
        public OperationNotSupportedException(string message)
            : base(message)
        {
        }
    }

    /// <summary>
    /// The surroundings keep the instrument from working well (e.g. too dark).
    /// </summary>
    public class EnvironmentException : BrasatecException
    {
        public EnvironmentException(string message)
            : base(message)
        {
        }
    }

    /// <summary>
    /// A file on the instrument can't be read or written.
    /// </summary>
    public class FileIOException : BrasatecException
    {
        public FileIOException(string message)
            : base(message)
        {
        }
    }

    /// <summary>
    /// The instrument's power is too low for the operation.
    /// </summary>
    public class PowerException : BrasatecException
    {
        public PowerException(string message)
            : base(message)
        {
        }
    }

    /// <summary>
    /// A scan failed on the instrument.
    /// </summary>
    public class ScanErrorException : BrasatecException
    {
        public ScanErrorException(string message)
            : base(message)
        {
        }
    }

    /// <summary>
    /// The instrument was moved while working; a warning when the work could go on.
    /// </summary>
    public class MovementException : BrasatecException
    {
        public MovementException(string message, bool isWarning)
            : base(message)
        {
            IsWarning = isWarning;
        }

        public bool IsWarning { get; private set; }
    }

    /// <summary>
    /// The instrument's storage card can't be used; the flags say why.
    /// </summary>
    public class InternalStorageException : BrasatecException
    {
        public InternalStorageException(string message, bool isCardMissing, bool isCardFull, bool isCardReadonly, bool isFileSystemError)
            : base(message)
        {
            IsCardMissing = isCardMissing;
            IsCardFull = isCardFull;
            IsCardReadonly = isCardReadonly;
            IsFileSystemError = isFileSystemError;
        }

        public bool IsCardMissing { get; private set; }

        public bool IsCardFull { get; private set; }

        public bool IsCardReadonly { get; private set; }

        public bool IsFileSystemError { get; private set; }
    }
}

namespace Brimeto.Brasatec.Interfaces.Calibration
{
    /// <summary>
    /// The instrument's calibration failed.
    /// </summary>
    public class CalibrationException : BrasatecException
    {
        public CalibrationException(string message)
            : base(message)
        {
        }
    }

    /// <summary>
    /// The tilt compensator can't be calibrated, e.g. because the instrument isn't level.
    /// </summary>
    public class CompensatorCalibrationException : CalibrationException
    {
        public CompensatorCalibrationException(string message, bool isTiltOutOfRange)
            : base(message)
        {
            IsTiltOutOfRange = isTiltOutOfRange;
        }

        public bool IsTiltOutOfRange { get; private set; }
    }
}
