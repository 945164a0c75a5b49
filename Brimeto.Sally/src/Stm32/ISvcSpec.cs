using System.ComponentModel;

namespace Brimeto.Sally.Stm32
{
    /// <summary>
    /// These codes are sent to the STM32 module as bytes.
    /// </summary>
    public enum FunctionId : byte
    {
        SetRuntimeDataEventRate = 1,
        Reset = 2,
        DeleteActiveFlashAreaAndReset = 3,
        StartFlashRw = 4,
        ClearFlashSectors = 5,
        WriteFlash = 6,
        ReadFlash = 7,
        StopFlashRw = 8,
        /// <summary>
        /// GetRevision has no explicit value, so it takes the previous value plus one, which is 9.
        /// Inserting a member before it would shift its code.
        /// </summary>
        GetRevision
    }

    /// <summary>
    /// This is the event code for the periodic runtime data that the module reports.
    /// </summary>
    public enum EventId : byte
    {
        RuntimeDataEvent = 1
    }

    /// <summary>
    /// This enum is a list of the different flash areas of a STM32F2xx Flash memory.
    /// </summary>
    [Description("This enum is a list of the different flash areas of a STM32F2xx Flash memory.")]
    public enum Stm32FlashArea : uint
    {
        /// <summary>
        /// The bootloader.
        /// </summary>
        [Description("The bootloader.")]
        BootLoader,
        /// <summary>
        /// This area holds the variables of the device.
        /// </summary>
        [Description("This area holds the variables of the device.")]
        VariableArea,
        /// <summary>
        /// This area holds the event logs and service information.
        /// </summary>
        [Description("This area holds the event logs and service information.")]
        ServiceArea,
        /// <summary>
        /// The flashloader.
        /// </summary>
        [Description("The flashloader.")]
        FlashLoader,
        /// <summary>
        /// The application.
        /// </summary>
        [Description("The application.")]
        Application,
    }


    /// <summary>
    /// A bitmask for STM32 common module traces.
    /// </summary>
    /// <seealso cref="CoreCommon::TraceChannel_Stm32Common" />
    [Description("A bitmask for STM32 common module traces.")]
    public enum Stm32TraceBits : uint
    {
        /// <summary>
        /// The startup code at c and cpp level. (Not maskable).
        /// </summary>
        [Description("The startup code at c and cpp level. (Not maskable).")]
        Startup = 0x01,
        /// <summary>
        /// The runtime environment, memory etc.
        /// </summary>
        [Description("The runtime environment, memory etc.")]
        Runtime = 0x02,
        /// <summary>
        /// The RTX kernel and associated task information.
        /// </summary>
        [Description("The RTX kernel and associated task information.")]
        RtxTaskManagement = 0x04,
        /// <summary>
        /// The usb device stack.
        /// </summary>
        [Description("The usb device stack.")]
        UsbDevice = 0x08,
        /// <summary>
        /// Not implemented.
        /// </summary>
        [Description("Not implemented.")]
        UsbHost = 0x10,
        /// <summary>
        /// The task for reading and writing xnp packet to and from usb device.
        /// </summary>
        [Description("The task for reading and writing xnp packet to and from usb device.")]
        XnpStack = 0x20,
        /// <summary>
        /// The router for XNP messages to and from devices.
        /// </summary>
        [Description("The router for XNP messages to and from devices.")]
        XnpRouter = 0x40,
        /// <summary>
        /// The device code (base class) inherited by all device types.
        /// </summary>
        [Description("The device code (base class) inherited by all device types.")]
        Device = 0x80,
        /// <summary>
        /// The user interface (leds and buttons).
        /// </summary>
        [Description("The user interface (leds and buttons).")]
        Ui = 0x100,
        /// <summary>
        /// The variable area of the stm32.
        /// </summary>
        [Description("The variable area of the stm32.")]
        VariableArea = 0x200,
    }
}
