/*
 * Byte-sized power states of a device; values run 0x01, 0x02, then 0x04 to 0x09 with no member at
 * 0x03, so a raw 3 casts to an unnamed value. The type is not [Flags]: states are compared as
 * whole values, not tested bit by bit.
 */
using System.ComponentModel;
namespace Brimeto.Core.XnpInternal
{
    [Description("Power state of the device. StateId 55 reserved for internal error state in the supervisor devicehandler.")]
    public enum DevicePowerState : byte
    {
        /// <summary>
        /// Zero, so default(DevicePowerState) reads as None.
        /// </summary>
        [Description("Not set state")]
        None = 0x00,

        [Description("Device is off (can't be set to most devices)")]
        Off = 0x01,

        [Description("Device is booting, if set then reboot")]
        Boot = 0x02,

        [Description("Device is in standby, wake-up max 5s. If the state is supported by the device an internal capability indicating this should be supported")]
        Standby = 0x04,

        [Description("Intial state after boot and register, can't be set to most devices. Variables can be set and firmware can be loaded. ")]
        Configure = 0x05,

        [Description("Device is running and can execute tasks")]
        Run = 0x06,

        [Description("Use for tests and program loading.")]
        Service = 0x07,

        [Description("Boot device to bootloader (do not start OS)")]
        Bootloader = 0x08,

        [Description("This state is entered when the instrument is updated. If this state is supported this should be reflected by an internal capability reported by the device.")]
        Update = 0x09
    }
}
