/*
 * Regulatory regions numbered 0 to 3; WorldWide is zero and therefore the default.
 */
namespace Brimeto.Core.WirelessNetworking
{
    public enum RegulatoryDomain : uint
    {
        WorldWide = 0,
        Fcc = 1,
        Eu = 2,
        Japan = 3,
    }
}
