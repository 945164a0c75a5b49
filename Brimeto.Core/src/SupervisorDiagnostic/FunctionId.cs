/*
 * Byte-sized ids for the supervisor diagnostic functions, numbered without gaps from 1 to 20 in
 * declaration order, so the next unused id is 21.
 */
namespace Brimeto.Core.SupervisorDiagnostic
{
    public enum FunctionId : byte
    {
        AutoConfigMountedDevices = 1,
        CheckLockedOperatingSystem = 2,
        ResetServiceStatus = 3,
        ReadAllOwire = 4,
        VerifyCapabilitiesWithOWire = 5,
        VerifyMountedDevices = 6,
        GetProtocolVersions = 7,
        GetTransitionErrors = 8,
        ClearTransitionError = 9,
        GetDeviceHandlerStates = 10,
        GetInternalCapabilitiesV2 = 11,
        VerifyDeviceStates = 12,
        SetDeviceTestMode = 13,
        GetDeviceTestMode = 14,
        SetDevicePowerState = 15,
        ClearOwireCache = 16,
        GetNetworkAdapters = 17,
        PerformTestAction = 18,
        /// <summary>
        /// Same number as the RunProcessCompleted diagnostic event.
        /// </summary>
        RunProcess = 19,
        GetOwireBusStatusAtScan = 20
    }
}
