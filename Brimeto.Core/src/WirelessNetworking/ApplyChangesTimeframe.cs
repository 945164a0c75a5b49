/*
 * Two-value choice stored as a uint; Immediate is zero, so an unset field or
 * default(ApplyChangesTimeframe) means apply at once.
 */
using System.ComponentModel;

namespace Brimeto.Core.WirelessNetworking
{
    [Description("Specifies when to apply the wireless changes.")]
    public enum ApplyChangesTimeframe : uint
    {
        [Description("Perform action immediately during method call.")]
        Immediate = 0,

        [Description("Cache request and perform action when the current connection is closed.")]
        CurrentConnectionClose = 1
    }
}
