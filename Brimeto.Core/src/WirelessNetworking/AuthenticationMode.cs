/*
 * Byte-sized wireless authentication modes; value 3 has no member, and Invalid (0) is the default.
 */
namespace Brimeto.Core.WirelessNetworking
{
    public enum AuthenticationMode : byte
    {
        Invalid = 0,
        Open = 1,
        Shared = 2,
        WpaEnterprise = 4,
        Wpa2Enterprise = 5,
        WpaPersonal = 6,
        Wpa2Personal = 7
    }
}
