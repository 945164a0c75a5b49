/*
 * Byte-wide flag set in which each subscription kind owns one bit, from Network at bit 0 to
 * PowerChange at bit 7, so all eight bits are named and kinds combine with bitwise OR, e.g.
 * Network | Log = 0x05.
 */
using System;
using System.ComponentModel;

namespace Brimeto.Core.Supervisor
{
    [Description("Specifies the typ of network event a client is interested in receiving.")]
    [Flags]
    
    public enum SubscriptionFlag : byte
    {
        /// <summary>
        /// Zero sets no bit, so HasFlag(None) is true for every value.
        /// </summary>
        [Description("Not a valid subsription type.")]
        None = 0,

        [Description("Subscribe to network events.")]
        Network = 1 << 0,

        [Description("Subscribe to trace events.")]
        Trace = 1 << 1,

        [Description("Subscribe to log events.")]
        Log = 1 << 2,

        [Description("Subscribe to DeviceStateChange (access level must be greater than user)")]
        DeviceStateChange = 1 << 3,
        
        [Description("Subscribe to server events.")]
        Server = 1 << 4,

        [Description("Subscribe to StateChange events")]
        StateChange = 1 << 5,

        [Description("Subscribe to Session events")]
        Session = 1 << 6,

        [Description("Subscribe to PowerChange")]
        PowerChange = 1 << 7,
    }
}
