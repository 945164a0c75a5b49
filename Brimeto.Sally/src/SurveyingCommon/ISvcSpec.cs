using System.ComponentModel;

namespace Brimeto.Sally.SurveyingCommon
{
    /// <summary>
    /// Available lock modes
    /// </summary>
    public enum LockMode : uint
    {
        /// <summary>
        /// Locking is off.
        /// </summary>
        Off = 0,
        /// <summary>
        /// The Auto Locking feature is on.
        /// </summary>
        AutoLock = 1
    }

    /// <summary>
    /// Indicates if locking is on and if so, the status of the tracker
    /// </summary>
    [Description("Indicates if locking is on and if so, the status of the tracker")]
    public enum LockStatus : byte
    {
        /// <summary>
        /// Tracker is locked on target
        /// </summary>
        [Description("Tracker is locked on target")]
        Locked,
        /// <summary>
        /// Locking is off
        /// </summary>
        [Description("Locking is off")]
        Off,
        /// <summary>
        /// Locking is on, but tracker is not locked on target
        /// </summary>
        [Description("Locking is on, but tracker is not locked on target")]
        Unlocked,
        /// <summary>
        /// Locking is on, but tracker has temporary lost target.
        /// </summary>
        [Description("Locking is on, but tracker has temporary lost target.")]
        TemporaryLost
    };
}
