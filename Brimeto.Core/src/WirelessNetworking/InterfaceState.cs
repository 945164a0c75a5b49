/*
 * States a wireless interface can report, stored as a uint from 0 to 7; NotReady is zero and so is
 * the default. Connected, AdhocNetworkFormed and Disconnected are settled states, while
 * Disconnecting, Associating, Discovering and Authenticating describe a change still under way.
 */
using System.Linq;
using System.ComponentModel;

namespace Brimeto.Core.WirelessNetworking
{
    public enum InterfaceState : uint
    {
        [Description("The interface is not ready to operate.")]
        NotReady = 0,
        [Description("The interface is connected to a network.")]
        Connected = 1,
        [Description("The interface is the first node in an ad hoc network. No peer has connected.")]
        AdhocNetworkFormed = 2,
        [Description("The interface is disconnecting from the current network.")]
        Disconnecting = 3,
        [Description("The interface is not connected to any network.")]
        Disconnected = 4,
        [Description("The interface is attempting to associate with a network.")]
        Associating = 5,
        [Description("Auto configuration is discovering the settings for the network.")]
        Discovering = 6,
        [Description("The interface is in the process of authenticating.")]
        Authenticating = 7,
    }
}
