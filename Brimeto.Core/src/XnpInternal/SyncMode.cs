/*
 * Sync clock source with no zero member, so default(SyncMode) is an unnamed 0; Soft is 1 here but
 * SyncStatus.Soft is 2.
 */
using System.ComponentModel;
namespace Brimeto.Core.XnpInternal
{
    [Description("Indicates source of synchronization clock.")]
    public enum SyncMode : byte
    {
        [Description("No common clock or signal")]
        Soft = 0x01,
        [Description("External capture signal trigged at time")]
        Capture = 0x02
    }
}
