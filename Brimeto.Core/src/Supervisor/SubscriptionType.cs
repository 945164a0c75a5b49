/*
 * Byte-sized subscription kinds whose names match SubscriptionFlag but whose numbers only partly
 * agree: Network, Trace, Log and DeviceStateChange have the same values in both, while Server,
 * StateChange, Session and PowerChange differ (Server is 0x05 here and 0x10 there), so a cast
 * between the two enums does not carry names across.
 */
using System;
using System.ComponentModel;

namespace Brimeto.Core.Supervisor
{
    [Description("Specifies the typ of network event a client is interested in receiving.")]
    [Flags]

    public enum SubscriptionType : byte
    {
        [Description("Not a valid subsription type.")]
        None = 0x00,

        [Description("Subscribe to network events.")]
        Network = 0x01,

        [Description("Subscribe to trace events.")]
        Trace = 0x02,

        [Description("Subscribe to log events.")]
        Log = 0x04,

        [Description("Subscribe to server events.")]
        Server = 0x05,

        [Description("Subscribe to StateChange events")]
        StateChange = 0x06,

        [Description("Subscribe to Session events")]
        Session = 0x07,

        [Description("Subscribe to DeviceStateChange (access level must be greater than user)")]
        DeviceStateChange = 0x08,

        [Description("Subscribe to PowerChange")]
        PowerChange = 0x09,
        // Names the XNP controls (Brimeto.Xnp.Common) subscribe under.
        AllActors = Network, Supervisor_PowerChange = PowerChange
    }

}
