namespace Brimeto.Sally.CameraDeveloper {
    using System.ComponentModel;

    /// <summary>
    /// Define debugging tasks to be run by the debug request
    /// </summary>
    [Description("Define debugging tasks to be run by the debug request")]
    public enum DebugTask : uint {
        /// <summary>
        /// These values select which debug task the Debug function runs; zero is a valid task, not
        /// an empty default.
        /// </summary>
        CompareRegisterValuesToJpegSequence = 0x00000000, ///<Compare register values to jpeg sequence
        CompareRegisterValuesToVgaSequence = 0x00000001, ///<Compare register values to Vga sequence
        CompareSettingsAndConfiguration = 0x00000002, ///<Compare settings and configuration
    }
}
