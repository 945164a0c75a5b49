namespace Brimeto.Sally.DiagnosticManager {
    using System;
    using System.ComponentModel;

    /// <summary>
    /// Functions supported by the Diagnostic Manager module.
    /// </summary>
    public enum FunctionId : byte {
        /// <summary>
        /// StartBounce and StopBounce act on one device, while the "All" pair acts on every device.
        /// </summary>
        StartBounce = 1, ///< Enable bounce test of a device
        StopBounce = 2, ///< Disable bounce test of a device
        StartBounceAll = 3, ///< Enable bounce test of all devices
        StopBounceAll = 4, ///< Disable bounce test of all devices
        TimeSyncTest = 5, ///< Verify that the syncronisation between peripheral devices
    }
    /// <summary>
    /// Type of bounce size (Fixed or Growing)
    /// </summary>
    public enum BounceSizeType : uint {
        /// <summary>
        /// There is no zero member, so zero names no bounce size type.
        /// </summary>
        Fixed = 1, ///< Fixed bounce size
        Growing = 2, ///< Growing bounce size
    }
    /// <summary>
    /// Reason of bounce failure
    /// </summary>
    public enum FailureCause : uint {
        /// <summary>
        /// There is no zero member; an unset cause reads as no known failure.
        /// </summary>
        Timeout = 1, ///< Timeout on the comport
        [Description("Checksum on packet received from Diagnostic Manager was incorrect")]
        ChecksumError = 2, ///< Checksum on packet received from Diagnostic Manager was incorrect
        BOUNCE_FAIL_CAUSE_TIMEOUT = Timeout,
    }
    /// <summary>
    /// Failing direction
    /// </summary>
    public enum FailureDirection : uint {
        /// <summary>
        /// Both (3) means a send error followed by a receive error, not any other mix.
        /// </summary>
        ToSensorDevice = 1, ///< Error sending to device I2C
        FromSensorDevice = 2, ///< Error receiving from device I2C
        Both = 3, ///< Error sending to device I2C followed by receiving
        Unknown = 4, ///< Unknown failure mode, I2C next layer has been changed
        BOUNCE_FAIL_DIR_OUT = ToSensorDevice,
    }
    /// <summary>
    /// Device that has been tested
    /// </summary>
    public enum TestedDevice : uint {
        /// <summary>
        /// All covers PCS, EDM and deflection together; the other members name one device each.
        /// </summary>
        All = 1, ///< PCS, EDM, AND DEFL
        Pcs = 2, ///< Bounce test was PCS only
        Edm = 3, ///< Bounce test was EDM only
        Deflection = 4, ///< Bounce test was Deflection only
    }
    /// <summary>
    /// Trace masks for CoreCommon::TraceChannel_DiagChannel.
    /// </summary>
    public enum TraceMaskDiagChannel : uint {
        /// <summary>
        /// This is a single-bit mask; new switches take the next bit, 0x00000002.
        /// </summary>
        SynchInfo = 0x00000001, ///< Extra error reports and startup info.
    }
    /// <summary>
    /// Events defined for the diagnostic manager module.
    /// </summary>
    public enum EventId : byte {
        /// <summary>
        /// Failure and completion use different events, and progress is reported every 200
        /// messages, so a 1000-message run gives 5 progress events.
        /// </summary>
        BounceFailure = 1, ///< Issued after receiving FATAL ERROR from destination node or error acknowledge from bounce test node
        BounceComplete = 2, ///< Issued after receiving OK from destination node.
        BounceProgress = 3, ///< Issued for every 200 messages TX from lost_Sensor protocol
        TimeSyncTestComplete = 4, ///< Time sync test complete
    }
}
