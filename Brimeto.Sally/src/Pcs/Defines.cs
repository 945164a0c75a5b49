#pragma warning disable 1591 // XML comments

namespace Brimeto.Sally.Pcs
{
    /// <summary>
    /// The sums evaluate to PositionToAngleComplete 0x02 + 8 = 0x0A, ServoDataTrace 0x03 + 8 + 9 =
    /// 0x14, ScanComplete 0x02 + 8 + 12 = 0x16 and ScanSweepsCalculated 0x17. None of them collides
    /// with the plain ids 0x03 to 0x07.
    /// </summary>
    public enum EventId : byte
    {
        PositionToAngleComplete = 0x02 + 8,
        ServoDataTrace = 0x03 + 8 + 9,
        ScanComplete = 0x02 + 8 + 12,
        ScanSweepsCalculated = 0x02 + 8 + 13,  // Scan sweeps are calculated (together with zone detection), as a result to running ScanStoreSweeps 
        LockOutput = 0x03,        //  LockOutputEvent
        AngleOutput = 0x04,
        LockOutput2 = 0x05,
        AngleCompensation = 0x06,
        SearchComplete = 0x07
    };

    /// <summary>
    /// PositionToAngle, SetAngleOutput and StopAngleOutput evaluate to 0x0D, 0x0E and 0x0F.
    /// Together with the plain ids, every value in this enum is distinct, so a new id must avoid
    /// the computed numbers as well.
    /// </summary>
    public enum FunctionId : byte
    {
        PositionToAngle = 0x08 + 5,
        SetAngleOutput = 0x09 + 5,
        StopAngleOutput = 0x0a + 5,
        ScanStoreSweeps = 0x10,
        ScanStart = 0x12,
        CommandSpeed = 0x13,
        SwitchFace = 0x01,
        RelativePosToAngle = 0x02,
        StopCommandSpeed = 0x07,
        SetLockMode = 0x04,
        StartLockOutput = 0x09,
        StopLockOutput = 0x0A,
        StopPositionToAngle = 0x0B,
        StopScanStart = 0x0C,
        StopSwitchFace = 0x11,
        StopRelativePosToAngle = 0x16,
        SetSearchWindow = 0x19,
        CenterSearchWindow = 0x1A,
        StartSearch = 0x1B,
        StopSearch = 0x1C,
        GetSearchWindow = 0x1D,

        /// <summary>
        /// These four take 0x03, 0x05, 0x06 and 0x08, values that none of the ids above uses.
        /// </summary>
        SetPredictiveTrackingTime = 0x03,
        GetPredictiveTrackingTime = 0x05,
        GetCompensatedAngles = 0x06,
        SetUserCollCorr = 0x08
    };

    /// <summary>
    /// Nearest is 0, so it is the default when no direction is set.
    /// </summary>
    [System.ComponentModel.Description ("Specifies the direction in which the instrument moves when positioning.")]
    public enum PositionDirection : uint
    {
        Nearest = 0,
        Positive = 1,
        Negative = 2
    }

    [System.ComponentModel.Description ("The result of the search")]
    public enum SearchStatus : uint
    {
        TargetFound = 1,
        TargetNotFound,
        FrictionMode,
        Aborted
    }

    /// <summary>
    /// BothAxes (3) equals HorAxis | VertAxis (1 | 2), and None is 0, so each axis can be tested
    /// with a bitwise AND.
    /// </summary>
    [System.ComponentModel.Description ("Axis to use (horizontal, vertical or both)")]
    public enum ServoAxis : uint
    {
        None = 0,  // Neither any axis
        HorAxis = 1,       // Horizontal axis
        VertAxis = 2,      // Vertical axis
        BothAxes = 3       // Both axes
    }

    /// <summary>
    /// Codes run from 0x2000 to 0x2009, above every Mx35 trace code range.
    /// </summary>
    public enum TraceCodePcs : uint
    {
        Pcs = 0x2000,
        Control = 0x2001,
        Warning = 0x2002,
        Error = 0x2003,
        Test = 0x2004,
        Accelerometer = 0x2005,
        FloatArray = 0x2006,
        Startup = 0x2007,
        [System.ComponentModel.Description ("Code changing device powers state.")]
        DevicePowerState = 0x2008,
        [System.ComponentModel.Description ("Code for critical times in servo-loop.")]
        ServoLoopTimes = 0x2009,
    };
} // namespace Pcs
#pragma warning restore 1591 // XML comments
