namespace Brimeto.Sally.AngleTest {
    using System.ComponentModel;

        /// <summary>
    /// Trace masks for CoreCommon::TraceChannel_AngleTrace.
    /// </summary>
    [Description("Trace masks for CoreCommon::TraceChannel_AngleTrace.")]
    public enum TraceMaskAngleChannel : uint {
        /// <summary>
        /// Extra info and error reports about angles.
        /// </summary>
        [Description("Extra info and error reports about angles.")]
        Angle = 0x00000001,
        /// <summary>
        /// Not implemented.
        /// </summary>
        CalcHor1 = 0x00000002,
        /// <summary>
        /// Not implemented.
        /// </summary>
        CalcHor2 = 0x00000004,
        /// <summary>
        /// Not implemented.
        /// </summary>
        CalcVert1 = 0x00000008,
        /// <summary>
        /// Not implemented.
        /// </summary>
        CalcVert2 = 0x00000010,
        /// <summary>
        /// Extra info and error reports about coarse angles.
        /// </summary>
        [Description("Extra info and error reports about coarse angles.")]
        Coarse = 0x00000020,
        /// <summary>
        /// Trace all Angles startup. Gives trace with data type TraceSensorStartUp. Use the PcsTest tab-sensor startup.
        /// </summary>
        [Description("Trace all Angles startup. Gives trace with data type TraceSensorStartUp. Use the PcsTest tab-sensor startup.")]
        Startup = 0x00000040,
        /// <summary>
        /// Trace all angle lost. Gives trace with data type TraceSensorStartUp.
        /// </summary>
        [Description("Trace all angle lost. Gives trace with data type TraceSensorStartUp.")]
        AngleLost = 0x00000080,
        /// <summary>
        /// Trace extra startup-info when running CheckAnglesReq. Gives trace with data type TraceSensorStartUp.
        /// </summary>
        [Description("Trace extra startup-info when running CheckAnglesReq. Gives trace with data type TraceSensorStartUp.")]
        SensorCheck = 0x00000100,
        /// <summary>
        /// Trace angle-correction from Haccs-calibration.
        /// </summary>
        [Description("Trace angle-correction from Haccs-calibration.")]
        AngleCorr = 0x00000200,
        /// <summary>
        /// Never used.
        /// </summary>
        FineLineCalibGuess = 0x00000400
    }
}
