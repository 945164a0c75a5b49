/*
 * Implicit values Invalid 0, Client 1, Infrastructure 2, Adhoc 3, so member order fixes the
 * numbers.
 */
namespace Brimeto.Core.WirelessNetworking
{
    public enum NetworkType : byte
    {
        Invalid = 0,
        Client,
        Infrastructure,
        Adhoc
    }
}
