/*
 * Enumerations for the firmware-update interface: which flash area is executing, which flash
 * memory layout a device has, whether the application or the loader is the active binary, and the
 * byte-sized function ids of update requests. ActiveFlashArea, FlashMemoryLayout and ActiveBinary
 * are uint-backed and carry DescriptionAttribute text that can be read by reflection.
 */
using Brimeto.Sally.GenericFirmwareUpdate;
using Brimeto.Ipc;
using Brimeto.Types;
using Brimeto.Sally.Primitives;

namespace Brimeto.Sally.GenericFirmwareUpdate
{
    #region Enumerations

    /// <summary>
    /// BootLoader is 0, so the default value of ActiveFlashArea is BootLoader.
    /// </summary>
    [System.ComponentModel.Description("Identifies the different active ares, areas that executes code.")]
    public enum ActiveFlashArea : uint
    {
        [System.ComponentModel.Description("The bootloader.")]
        BootLoader = 0x0,
        [System.ComponentModel.Description("The flashloader.")]
        FlashLoader = 0x1,
        [System.ComponentModel.Description("The application of the device.")]
        Application = 0x2
    }

    /// <summary>
    /// Each description tabulates the sectors and address range of every area. In the first table,
    /// the Application range 0x08040000 to 0x0807FFFF spans 0x40000 bytes, which is 256 KB, the
    /// stated 2 x 128 KB.
    /// </summary>
    [System.ComponentModel.Description("This enum describes the memory layout of the flash memory.")]
    public enum FlashMemoryLayout : uint
    {
        [System.ComponentModel.Description("This is the original STM32F205 flash memory layout.\nArea, sector start, sector end, address start, address end, size\nBootLoader, 0, 0, 0x08000000, 0x08003FFF, 16 KB\nVariableArea 1, 3, 0x08004000, 0x0800FFFF, 3 x 16 KB\nServiceArea, 4, 4, 0x08010000, 0x0801FFFF, 1 x 64 KB\nFlashLoader, 5, 5, 0x08020000, 0x0803FFFF, 1 x 128 KB\t\nApplication,6, 7, 0x08040000, 0x0807FFFF,  2 x 128 KB")]
        Stm32F205Original = 0x0,
        [System.ComponentModel.Description("This is the original BF52x on a CTC board flash memory layout.\nArea, sector start, sector end, address start, address end, size\nBootLoader, 0, 3, 0x20000000, 0x20007FFF, 4 x 8 KB\nVariableArea, 4, 5, 0x20008000, 0x2000BFFF, 2 x 8 KB\nServiceArea, 6, 7, 0x2000C000, 0x2000FFFF, 2 x 8 KB\nFlashLoader, 8, 11, 0x20010000, 0x2007FFFF, 7 x 64 KB\t\nApplication, 12, 22, 0x20080000, 0x200FFFFF, 7 x  64 KB")]
        Bf52XCtc = 0x1,
        [System.ComponentModel.Description("This is the original STM32L100 flash memory layout.\nArea, sector start, sector end, address start, address end, size\nBootLoader, 0, 3, 0x08000000, 0x08003FFF, 16 KB\nFlashLoader, 4, 13, 0x08004000, 0x0800DFFF, 40 KB\t\nApplication, 14, 30, 0x0800E000, 0x0801EFFF,  68 KB\nServiceArea, 31, 31, 0x0801F000, 0x0801FFFF, 4 KB")]
        Stm32L100Original = 0x02
    }

    /// <summary>
    /// Application is 0 here but 2 in ActiveFlashArea, so a numeric cast between the two enums maps
    /// ActiveBinary.Application (0) to ActiveFlashArea.BootLoader and Loader (1) to FlashLoader.
    /// </summary>
    [System.ComponentModel.Description("This describes the current state of the updater, typically loader or application.")]
    public enum ActiveBinary : uint
    {
        [System.ComponentModel.Description("The application is the active binary.")]
        Application = 0x0,
        [System.ComponentModel.Description("The loader is the active binary.")]
        Loader = 0x1
    }

    /// <summary>
    /// The function id.
    /// </summary>
    public enum FunctionId : byte
    {
        /// <summary>
        /// Requests the info.
        /// </summary>
        GetStatus = 1,
        /// <summary>
        /// Deletes the application.
        /// </summary>
        Delete = 2,
        /// <summary>
        /// Writes data to the flash memory.
        /// </summary>
        Write = 3,
        /// <summary>
        /// makes a reset.
        /// </summary>
        Reboot = 4,
        /// <summary>
        /// Deletes the application and makes a reset.
        /// </summary>
        DeleteAndReboot = 5,
        /// <summary>
        /// Performs a check sum check on the application.
        /// </summary>
        GetCheckSum = 6
    }

    #endregion
}
