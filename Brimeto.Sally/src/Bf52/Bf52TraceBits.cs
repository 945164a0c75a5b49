namespace Brimeto.Sally.Bf52 {
    using System.ComponentModel;

    /// <summary>
    /// A bitmask for BF52 common module traces.
    /// </summary>
    [Description("A bitmask for BF52 common module traces.")]
    public enum Bf52TraceBits : uint {
        /// <summary>
        /// The startup code at c and cpp level. (Not maskable).
        /// </summary>
        [Description("The startup code at c and cpp level. (Not maskable).")]
        Startup = 0x00000001,
        /// <summary>
        /// The runtime environment, memory etc.
        /// </summary>
        [Description("The runtime environment, memory etc.")]
        RunTime = 0x00000002,
        /// <summary>
        /// The usb device stack.
        /// </summary>
        [Description("The usb device stack.")]
        UsbDevice = 0x00000004,
        /// <summary>
        /// The task for reading and writing xnp packet to and from usb device.
        /// </summary>
        [Description("The task for reading and writing xnp packet to and from usb device.")]
        Xnp = 0x00000008,
        /// <summary>
        /// The router for XNP messages to and from devices.
        /// </summary>
        [Description("The router for XNP messages to and from devices.")]
        Router = 0x00000010,
        /// <summary>
        /// The device code (base class) inherited by all device types.
        /// </summary>
        [Description("The device code (base class) inherited by all device types.")]
        Device = 0x00000020,
        /// <summary>
        /// The variable area of the BF52x.
        /// </summary>
        [Description("The variable area of the BF52x.")]
        VariableArea = 0x00000040
    }
}
