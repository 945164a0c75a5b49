using Brimeto.Ipc;
using Brimeto.Types;
using Brimeto.Sally.Primitives;

namespace Brimeto.Sally.ImDebug
{
    #region Enumerations

    /// <summary>
    /// Values start at 1; zero names no state.
    /// </summary>
    [System.ComponentModel.Description("Describes the state of the tilt used internally")]
    public enum InternalTiltState : byte
    {
        /// <summary>
        /// Ok
        /// </summary>
        Ok = 1,
        /// <summary>
        /// Ok but moving
        /// </summary>
        OkButMoving = 2,
        /// <summary>
        /// Out of valid state
        /// </summary>
        OutOfRange = 3,
        /// <summary>
        /// Tilt out of range
        /// </summary>
        ReducedAccuracy = 4
    }

    /// <summary>
    /// The function id.
    /// </summary>
    public enum FunctionId : byte
    {
        /// <summary>
        /// Starts a test that will load all cpu:s with a specified load.
        /// </summary>
        StartCpuLoadTest = 1,
        /// <summary>
        /// Stops CPU load test runs, note that it also resets the watchdog.
        /// </summary>
        StopCpuLoadTest = 2,
        /// <summary>
        /// Verifies if the time is synchronized between cpu:s.
        /// </summary>
        VerifySyncTime = 3,
        /// <summary>
        /// Request to synchronize all device time with IM host.
        /// </summary>
        SyncDevices = 4
    }

    #endregion
}
