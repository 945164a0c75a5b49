/*
 * Byte ids for wireless functions, 1 to 16 in sequence apart from TestInfrastructureNetwork, which
 * uses 241 though it is declared between 3 and 4.
 */
namespace Brimeto.Core.WirelessNetworking
{
    public enum FunctionId : byte
    {
        WirelessScan = 1,

        SetUserCredentials = 2,

        InstallCertificate = 3,

        TestInfrastructureNetwork = 241,

        GetNetworkInfo = 4,

        SetNetworkInfo = 5,

        SetChannelRange = 6,

        GetChannelRange = 7,

        GetUser = 8,

        GetInterfaceState = 9,

        GetCirronetNetworkConfiguration = 10,

        SetCirronetNetworkConfiguration = 11,

        ApplyWirelessChanges = 12,

        SetActiveRadio = 13,

        GetActiveRadio = 14,

        RevertWirelessChanges = 15,
        
        ApplyWirelessChanges2 = 16

    }
}
