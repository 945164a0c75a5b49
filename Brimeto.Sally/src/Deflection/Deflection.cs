namespace Brimeto.Sally.Deflection {
    using System;
    using System.ComponentModel;

    /// <summary>
    /// Defines the functions in the deflection module.
    /// </summary>
    public enum FunctionId : byte {
        /// <summary>
        /// Function codes are byte values local to this module, and the same numbers appear in the
        /// DeflectionService FunctionId with other meanings.
        /// </summary>
        SetStaticZeroFromIndex = 1, ///< Set the static zero position of the deflection at a specifed index
        StartDynamic = 2, ///< Set the deflection module to scanning mode
        StartDynamicReportIndex = 3, ///< Set the deflection module to scanning mode and report the index of the first scan
        StopDynamic = 4, ///< Stop the scanning when in scanning mode
        StopDynamicZeroFromIndex = 5, ///< Stop the scanning when in scanning mode, when index arrives go to specifed index
        StartMeasureTemperature = 6, ///< Start measuring the deflection temperature
        StopMeasureTemperature = 7, ///< Stop measuring the deflection temperature
        StartMeasureStaticControl = 8, ///< Start monitoring the static control quality
        StopMeasureStaticControl = 9, ///< Stop monitoring the static control quality
        GetRunStatus = 10, ///< Get the run-status
    }
    /// <summary>
    /// Define events that will be used in the deflection service
    /// </summary>
    public enum EventId : byte {
        /// <summary>
        /// Each Enter event reports that a mode has been reached, not that a request was received.
        /// </summary>
        EnterStatic = 1, ///< Deflection has reached static mode
        EnterDynamic = 2, ///< Deflection has reached dynamic mode
        PrismStopped = 3, ///< The prism has stopped
        EnterDynamicReportingIndex = 4, ///< The prism has reached dynamic mode and is reporting the index
        EnterStaticZeroFromIndex = 5, ///< The prism has reached static mode after waiting for index
        ReportTemperature = 6, ///< Report a new deflection pcb temperature
        ReportStaticControlQuality = 7, ///< Report a new value on the quality of the static control
    }
    /// <summary>
    /// Values used for the speed of the prism, although speed is voltage controlled a couple of selected choices are provided
    /// </summary>
    [Description("The speed of the prism in RPM.")]
    public enum PrismSpeed : uint {
        /// <summary>
        /// The only member is zero, so a zero value selects 10000 rpm rather than "no speed".
        /// </summary>
        [Description("The prism will rotate with 10000 rpm.")]
        Rpm10000 = 0 ///< 10000 rpm
    }
    /// <summary>
    /// Enum describing the current run state of the deflection module when in run state
    /// </summary>
    [Description("Used to describe the current mode of operation of the deflection module when in run state.")]
    public enum RunStatus : uint {
        /// <summary>
        /// Zero means not in run state; the values rise through entering and reaching static, then
        /// dynamic, so 4 is the phase-locked scanning state.
        /// </summary>
        [Description("Set when no in run state.")]
        NotInRun = 0, ///< Not in run
        [Description("The module is entering the static mode, this may include the warmup process.")]
        EnterStatic = 1, ///< Entering static mode
        [Description("The module is in static and ready to use.")]
        InStatic = 2, ///< In static mode
        [Description("The module is starting the dynamic operation.")]
        EnterDynamic = 3, ///< Entering dynamic mode
        [Description("The module is phase locked in scanning speed.")]
        InDynamic = 4, ///< In dynamic mode
    }
    /// <summary>
    /// Enum describing the static control quality state
    /// </summary>
    [Description("Used to describe the state and quality of the deflection controller.")]
    public enum StaticControlQuality : uint {
        /// <summary>
        /// Quality is only known in static mode, so zero (NotInStatic) carries no quality verdict.
        /// </summary>
        [Description("Deflection not in static mode, no information of control available.")]
        NotInStatic = 0, ///< Control not available, module not in static mode
        [Description("Deflection in static and is controlled with good quality.")]
        InStaticQualityOk = 1, ///< Control acceptable, module in static mode and is controlled in a good quality way
        [Description("Deflection in static and fails to be controlled with good quality.")]
        InStaticQualityFailed = 2, ///< Control unacceptable, module in static mode and fails to be controlled in a good quality way
    }
}
