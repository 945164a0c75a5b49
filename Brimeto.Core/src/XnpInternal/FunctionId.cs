/*
 * Byte ids 100 to 117 for internal functions, with 101 to 103, 107 and 112 unused; declaration
 * order is not numeric, as GetSyncTime (113) follows VerifySyncTime (115).
 */
namespace Brimeto.Core.XnpInternal
{
    public enum FunctionId : byte
    {
        RegisterClient = 100,
        TraceSettings = 104,
        UnregisterClient = 105,
        SetPowerState = 106,
        GetPowerState = 108,
        SetSyncTime = 109,
        SyncClockAvailable = 110,
        GetCapabilities = 111,
        VerifySyncTime = 115,
        GetSyncTime = 113,
        GetFirmwareVersion = 114,
        GetCapabilitiesV2 = 116,
        PrepareStateChange = 117
    }
}
