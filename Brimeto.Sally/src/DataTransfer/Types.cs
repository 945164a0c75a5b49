namespace Brimeto.Sally.DataTransfer {
    using System.ComponentModel;

    /// <summary>
    /// Enumerates the two explicit functions in CommonRouter
    /// </summary>
    public enum FunctionId : byte {
        /// <summary>
        /// Only two functions are listed; zero is not a function code.
        /// </summary>
        Open = 1,
        Close = 2, ///<Close connection and terminate task
    }
    /// <summary>
    /// Enum holding the result status for a copy transfer
    /// </summary>
    public enum CopyStatus : uint {
        /// <summary>
        /// There is no zero member, so a zero status is not success and names no known outcome.
        /// </summary>
        Success = 1, ///< OBS couldn't be set after chanes to use bool_t for session param
        MemoryNotPresent = 2, ///<Couldn't access storage media
        MemoryFull = 3, ///<Storage media full
        MemoryRemoved = 4, ///<Memoryestick removed, TR19505
    }
    /// <summary>
    /// Events defined for the datatranfer module.
    /// </summary>
    public enum EventId : byte {
        /// <summary>
        /// Both issue events go to the same router as the transfer events, so their numbers must
        /// stay distinct within this byte range.
        /// </summary>
        IssueReadTransfers = 1, ///< This signal is issued to DTL to inform the router about current settings of the storage type selected.
        IssueWriteTransfers = 2, ///< This signal is issued to DTL to inform the router about current settings of the storage type selected.
        ReadTransfer = 3, ///< This signal is issued to the router after a read operation has been completed.
        WriteTransfer = 4, ///< OBS this event is never issued. This signal is issued to the router after a write operation has been completed.
    }
    /// <summary>
    /// Enumeration to tell which storage type that is used when reading from or writing to file
    /// </summary>
    [Description("Defines where the storage located.")]
    public enum StorageType : byte {
        /// <summary>
        /// There is no zero member, so zero names no storage type.
        /// </summary>
        Ram = 1, ///< Read or write to RAM
        Usb = 2, ///< Read or write to USB
        Flash = 3, ///< Read or write to flash (the default of Open and Close)
    }
    /// <summary>
    /// Enumeration to define access mode
    /// </summary>
    [Description("Read or write mode")]
    public enum Mode : byte {
        /// <summary>
        /// Zero selects read, so a default access mode is read-only.
        /// </summary>
        Read = 0, ///< Read
        Write = 1, ///< Write
    }
}
