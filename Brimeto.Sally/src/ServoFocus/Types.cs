using System.ComponentModel;

namespace Brimeto.Sally.ServoFocus
{
    /// <summary>
    /// Used to define the direction i controller 1.
    /// </summary>
    public enum Direction : uint
    {
        /// <summary>
        /// Values start at 1, so 0 is not a valid direction.
        /// </summary>
        Forward = 1,
        /// <summary>
        /// Any value other than 1 or 2 has no named member.
        /// </summary>
        Backward = 2,
        Out = Forward,
        Plus = Forward,
    }

    /// <summary>
    /// Event ids are a single byte on the wire, so no value may pass 0xFF.
    /// </summary>
    public enum EventId : byte
    {
        /// <summary>
        /// Matches FunctionId.FocusAbs, which is 1.
        /// </summary>
        FocusAbsComplete = 0x01,
        /// <summary>
        /// Matches FunctionId.StepperMove, which is 2.
        /// </summary>
        StepperMoveComplete = 0x02,
        /// <summary>
        /// Value 3 lines up with FunctionId.StepperMoveToPos.
        /// </summary>
        StepperMoveComplete2 = 0x03,
    }

    /// <summary>
    /// Orders the different focus modes
    /// </summary>
    public enum FocusMode : uint
    {
        // Manual focus - the focus lens is controlled manually
        Manual = 1,

        // Auto focus - the camera controls the focus lens
        Auto = 2,
        Unknown = 0,
    }

    /// <summary>
    /// The function-ids in ServoFocus.
    /// </summary>
    public enum FunctionId : byte
    {
        /// <summary>
        /// This byte-sized FunctionId is not the same type as ServoFocusService.FunctionId. There,
        /// 1 is GetMotorOffset, while here GetMotorOffset is 9.
        /// </summary>
        FocusAbs = 1,
        /// <summary>
        /// Completion is reported by EventId.StepperMoveComplete.
        /// </summary>
        StepperMove = 2,
        /// <summary>
        /// Completion is reported by EventId.StepperMoveComplete2.
        /// </summary>
        StepperMoveToPos = 3,
        /// <summary>
        /// Value 4 in the function byte.
        /// </summary>
        GetFocusDistance = 4,
        /// <summary>
        /// Takes a FocusMode, where 1 is manual and 2 is auto.
        /// </summary>
        SetFocusMode = 5,
        /// <summary>
        /// Value 6 in the function byte.
        /// </summary>
        GetMotorPosition = 6,
        /// <summary>
        /// Value 7 in the function byte.
        /// </summary>
        GetMotorPositionLimits = 7,
        /// <summary>
        /// Value 8 in the function byte.
        /// </summary>
        Reset = 8,
        /// <summary>
        /// The service namespace assigns a different number to the same name.
        /// </summary>
        GetMotorOffset = 9,
        /// <summary>
        /// Set, get and calculate of the user auto focus calibration take consecutive values from
        /// 10 to 12.
        /// </summary>
        SetUserAutoFocusCalibration = 10,
        /// <summary>
        /// Value 11 in the function byte.
        /// </summary>
        GetUserAutoFocusCalibration = 11,
        /// <summary>
        /// Value 12, the highest function id.
        /// </summary>
        CalculateUserAutoFocusCalibration = 12,
    }

    /// <summary>
    /// Enum for the different micro stepping modes
    /// </summary>
    [Description("Enum for the different micro stepping modes")]
    public enum MicroSteppingMode : uint
    {
        /// <summary>No micro stepping</summary>
        [Description("No micro stepping")]
        FullSteps = 0,

        /// <summary>Take 2 micro steps for each full step</summary>
        [Description("Take 2 micro steps for each full step")]
        HalfSteps = 1,

        /// <summary>Take 4 micro steps for each full step</summary>
        [Description("Take 4 micro steps for each full step")]
        QuarterSteps = 2,

        /// <summary>Take 16 micro steps for each full step</summary>
        [Description("Take 16 micro steps for each full step")]
        SixteenthSteps = 3,
    }

    /// <summary>
    /// Used to define the motor current.
    /// </summary>
    [Description("Used to define the motor current.")]
    public enum MotorCurrent : uint
    {
        // Current off, does not require tracking
        // but should not be used with low voltage power supply, otherwise motor might loose its position.
        Off = 0,

        // 25% of max current
        Current25Percent = 1,

        // 50% of max current
        Current50Percent = 2,

        // 75% of max current
        Current75Percent = 3,

        // Max current
        Current100Percent = 4,
    }
}
