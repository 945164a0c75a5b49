// Stand-in for the maker's SSI SDK (Brimeto.Ssi): the exceptions sensors and drivers throw.
using System;

namespace Brimeto.Ssi
{
    /// <summary>Base of the SDK's exceptions; carries an error code.</summary>
    public class SsiException : Exception
    {
        public SsiException(string message)
            : this(message, 0)
        {
        }

        public SsiException(string message, int errorCode)
            : base(message)
        {
            ErrorCode = errorCode;
        }

        public SsiException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        public int ErrorCode { get; }
    }

    public class OperationNotSupportedException : SsiException
    {
        public OperationNotSupportedException(string message) : base(message) { }
    }

    public class OperationCanceledException : SsiException
    {
        public OperationCanceledException(string message) : base(message) { }
    }

    public class OperationTimeoutException : SsiException
    {
        public OperationTimeoutException(string message) : base(message) { }
    }

    public class SensorException : SsiException
    {
        public SensorException(string message) : base(message) { }
    }

    public class SensorBusyException : SsiException
    {
        public SensorBusyException() : base("The sensor is busy.") { }
    }

    public class NotConnectedException : SsiException
    {
        public NotConnectedException(string message) : base(message) { }
    }

    public class AlreadyConnectedException : SsiException
    {
        public AlreadyConnectedException(string message) : base(message) { }
    }

    public class InstrumentInUseException : SsiException
    {
        public InstrumentInUseException(string message, int errorCode) : base(message, errorCode) { }
    }

    public class FileIOException : SsiException
    {
        public FileIOException() : base("A file could not be read or written.") { }
    }

    /// <summary>The instrument was moved (or is moving) while it should stand still.</summary>
    public class MovementException : SsiException
    {
        public MovementException(bool isMoving)
            : base("The instrument was moved.")
        {
            IsMoving = isMoving;
        }

        public bool IsMoving { get; }
    }

    /// <summary>The surroundings keep the instrument from working.</summary>
    public class EnvironmentException : SsiException
    {
        public EnvironmentException(bool isDarkEnvironment)
            : base("The environment does not allow the operation.")
        {
            IsDarkEnvironment = isDarkEnvironment;
        }

        public bool IsDarkEnvironment { get; }
    }

    public class PowerException : SsiException
    {
        public PowerException(bool isBatteryLow)
            : base("The power supply does not allow the operation.")
        {
            IsBatteryLow = isBatteryLow;
        }

        public bool IsBatteryLow { get; }
    }
}

namespace Brimeto.Ssi.Interfaces
{
    /// <summary>The storage of the instrument cannot be used.</summary>
    public class InternalStorageException : SsiException
    {
        public InternalStorageException(bool isMissing = false, bool isReadOnly = false, bool isNotSupported = false, bool isFull = false)
            : base("The internal storage cannot be used.")
        {
            IsMissing = isMissing;
            IsReadOnly = isReadOnly;
            IsNotSupported = isNotSupported;
            IsFull = isFull;
        }

        public bool IsMissing { get; }

        public bool IsReadOnly { get; }

        public bool IsNotSupported { get; }

        public bool IsFull { get; }
    }
}
