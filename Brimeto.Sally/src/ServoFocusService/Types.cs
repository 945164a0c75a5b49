using System.ComponentModel;

namespace Brimeto.Sally.ServoFocusService
{
    /// <summary>
    /// Defines the motor current
    /// </summary>
    public enum CurrentPercentage : uint
    {
        /// <summary>25% of max current</summary>
        [Description("25% of max current")]
        Current25 = 0,

        /// <summary>50% of max current</summary>
        [Description("50% of max current")]
        Current50 = 1,

        /// <summary>75% of max current</summary>
        [Description("75% of max current")]
        Current75 = 2,

        /// <summary>100% of max current</summary>
        [Description("100% of max current")]
        Current100 = 3,
    }

    /// <summary>
    /// Functions in ServoFocus service.
    /// </summary>
    public enum FunctionId : byte
    {
        /// <summary>Reads the motor offset value</summary>
        GetMotorOffset = 1,

        /// <summary>Sets the motor current value</summary>
        SetMotorCurrent = 2,
    }
}
