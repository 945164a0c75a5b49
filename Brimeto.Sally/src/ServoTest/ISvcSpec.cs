using System.ComponentModel;

namespace Brimeto.Sally.ServoTest
{
    /// <summary>
    /// Each value is the function code sent to the servo test service. It is a byte, so codes stay
    /// within 0 to 255, and an existing code must never be reused or renumbered.
    /// </summary>
    public enum FunctionId : byte
    {
        EnableFrictionMode = 1,
        RotateMotor = 2,
        MtrDacOut = 3,
        CommandVoltage = 4,
        ServoOn = 5,
        FrequencyAnalysis = 6,
        ApplyRbs = 7,
        SearchAllTarget = 8,
        GetAngleOutput = 9,
        SendTrackerUartCmd = 10,
        StartOscilationDetect = 11,
        StopOscilationDetect = 12,
        SimOscilationDetectIndata = 13,
        SimulateBadTrkSignal = 14,
        UseSearchFrameDisplacement = 15
    }

    /// <summary>
    /// Tracker uart command
    /// </summary>
    public enum TrackerUartCmd : ushort
    {
        /// <summary>
        /// The values are sent as a 16-bit code over the tracker UART, and they must match the
        /// tracker side exactly.
        /// </summary>
        NOP = 0x0,
        Test = 0x1,
        Search = 0x2,
        Follow = 0x3,
        SearchWithDisplacement = 0x4,
        StopSearch = 0x5
    }

    /// <summary>
    /// These are event codes received from the servo test service. Adding a code is safe, but
    /// renumbering one breaks decoding of the existing events.
    /// </summary>
    public enum EventId : byte
    {
        FrequencyAnalysisResult = 1,
        OscilationDetect = 2
    }

    /// <summary>
    /// Tracer code for sreco dll
    /// </summary>
    public enum TraceCodeServo : uint
    {
        /// <summary>
        /// The trace codes share the 0x22xx range. The sequence jumps from 0x2206 to 0x2257, so
        /// these are fixed assignments rather than a count, and new codes need a free value that
        /// does not collide with them.
        /// </summary>
        Servo = 0x2200,
        FrequenceAnalysis = 0x2201,
        Position = 0x2202,
        Scanning = 0x2203,
        ScanError = 0x2204,
        FilterControl = 0x2205,
        Accelerometer = 0x2206,
        AccCalibration = 0x2257,
        MotorGainCalibration = 0x2258,
        HorMotorAdc = 0x2259,
        VertMotorAdc = 0x225A,
        TrackerData = 0x225B,
        TrackerMeasureData = 0x225C,
        Search = 0x225D,
        SearchTarget = 0x225E,
        TargetEstAndVal = 0x225F,
        TrackerTxData = 0x2260,
        TrackerRxData = 0x2261,
        FftFilter = 0x2262,
        Fft = 0x2263
    }

    /// <summary>
    /// Masks for CoreCommon::TraceChannel_ServoTrace.
    /// </summary>
    [Description("Masks for CoreCommon::TraceChannel_ServoTrace.")]
    public enum TraceMaskServoChannel : uint
    {
        /// <summary>
        /// Extra info and error reports about servo.
        /// </summary>
        [Description("Extra info and error reports about servo.")]
        Servo = 1,
        /// <summary>
        /// Extra info and error reports about FA.
        /// </summary>
        [Description("Extra info and error reports about FA.")]
        FrequenceAnalysis = 2,
        /// <summary>
        /// Extra info and error reports about Scanning.
        /// </summary>
        [Description("Extra info and error reports about Scanning.")]
        Scanning = 4,
        /// <summary>
        /// Log of angles and control values.
        /// </summary>
        [Description("Log of angles and control values.")]
        FilterControlValues = 8,
        /// <summary>
        /// Log of h-angles and accelerometer values.
        /// </summary>
        [Description("Log of h-angles and accelerometer values.")]
        AccelerometerValues = 16,
        /// <summary>
        /// Extr info from the accelerometers.
        /// </summary>
        [Description("Extr info from the accelerometers.")]
        AccelrometerInfo = 32,
        /// <summary>
        /// Traces horizontal motor ADC values at sample frequency
        /// </summary>
        [Description("Traces horizontal motor ADC values at sample frequency")]
        HorMotorAdc = 64,
        /// <summary>
        /// Traces vertical motor ADC values at sample frequency
        /// </summary>
        [Description("Traces vertical motor ADC values at sample frequency")]
        VertMotorAdc = 128,
        /// <summary>
        /// Each member is a single bit, so masks combine with bitwise OR. For example, TrackerData
        /// | Search gives 256 + 1024 = 1280. A new channel must take the next unused power of two.
        /// </summary>
        TrackerData = 256,
        TrackerMeasureData = 512,
        Search = 1024,
        SearchTarget = 2048,
        /// <summary>
        /// Horizontal target estimation and validation data
        /// </summary>
        [Description("Horizontal target estimation and validation data")]
        HorTargetEstAndVal = 4096,
        /// <summary>
        /// Vertical target estimation and validation data
        /// </summary>
        [Description("Vertical target estimation and validation data")]
        VertTargetEstAndVal = 0x2000,
        /// <summary>
        /// Trace all data from tracker.
        /// </summary>
        [Description("Trace all data from tracker.")]
        TrackerTxData = 0x4000,
        /// <summary>
        /// Trace commands from pcs to tracker via uart.
        /// </summary>
        [Description("Trace commands from pcs to tracker via uart.")]
        TrackerRxData = 0x8000,
        /// <summary>
        /// Bits above 0x8000 need more than 16 bits, which is why the underlying type is uint. With
        /// a 32-bit mask there is room for bits up to 0x80000000.
        /// </summary>
        OscilationDetect = 0x10000,
        FftResult = 0x20000
    }
}
