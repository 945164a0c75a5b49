/*
 * Internal event ids 112, 113 and 115, with 114 unused, plus MaintenanceServiceNeeded at 1,
 * declared last.
 */
namespace Brimeto.Core.XnpInternal
{
    public enum EventId : byte
    {
        PowerStateReached = 112,
        CapabilitiesChanged = 113,
        MyCurrentSystemTime = 115,

        MaintenanceServiceNeeded = 1,
    }
}
