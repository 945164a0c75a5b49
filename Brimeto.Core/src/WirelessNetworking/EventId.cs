/*
 * Wireless event ids; the only one, 1, signals that wireless changes were applied.
 */
namespace Brimeto.Core.WirelessNetworking
{
    public enum EventId : byte
    {
        WirelessChangesApplied = 1
    }
}
