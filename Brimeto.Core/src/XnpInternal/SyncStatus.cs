/*
 * Trust level of a device time reference, stored as a uint from 0 to 5 with Off as zero and
 * default. Its numbers do not follow SyncMode: SetSyncTime with Mode Soft (1) leads to status Soft
 * (2), and Mode Capture (2) to status Ok (4), so a cast between the enums does not map them.
 */
using System.ComponentModel;
namespace Brimeto.Core.XnpInternal
{
    [Description("Status for a time reference in a device (indicating degree of trustworthiness).")]
    public enum SyncStatus : uint
    {
        [Description("No synchronization (For X35 devices 100 ns GPT ticks since init at power on).")]
        Off = 0x00,

        [Description("Synchronized with internal RTC of device.")]
        InternalRtc = 0x01,

        [Description("Synchronized via external Sw-request (SetSyncTime Mode=Soft).")]
        Soft = 0x02,

        [Description("Not synchronized yet, but waiting for external capture signal to become synchronized.")]
        Wait = 0x03,

        [Description("Synchronized with common 10Mhz signal (SetSyncTime Mode=Capture).")]
        Ok = 0x04,

        [Description("Error in synchronization, either capture signal missing after SetSyncTime (w. CaptureTimeout), capture signal received without previous SetSyncTime or SetSyncTime Mode = Capture without valid 10MHz..")]
        Error = 0x05,
    }
}
