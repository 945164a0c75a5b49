#pragma warning disable 1591 // XML comments

namespace Brimeto.Sally.Mx35
{
    /// <summary>
    /// Unknown is 0, so an unset field reads as Unknown rather than as either application.
    /// </summary>
    [System.ComponentModel.Description ("What application is running on the board")]
    public enum ApplicationType : uint
    {
        Unknown = 0,
        Edm = 1,
        Pcs = 2
    }

    /// <summary>
    /// Values start at 1, so 0 matches none of Correct, Incorrect or NotChecked.
    /// </summary>
    public enum CrcDescription : uint
    {
        Correct = 1,
        Incorrect = 2,
        NotChecked = 3,
    }

    /// <summary>
    /// Ids are sparse (0x01, 0x02, 0x05, 0x06, 0x21 to 0x23, and 0x27) but unique. The V2 events
    /// take 0x27 and 0x06, which are not next to the first versions at 0x02 and 0x01.
    /// </summary>
    public enum EventId : byte
    {
        UpgradeFirmwareFinished = 0x21, //FwUpgradeStatusEvent
        RunJtagFinished = 0x22,
        EvRunJtagStatus = 0x23,
        FwUpdateFinished = 0x01,
        FwUpdateStatus = 0x02,
        FwUpdateStatusV2 = 0x27,
        FwUpdateFinishV2 = 0x06,
        CopyFwBankFinished = 0x05
    }

    /// <summary>
    /// Ids are unique but sparse, with ReadFunctionList far from the rest at 0x65. This enum is
    /// numbered separately from EventId: 0x27 is FwUpdateSubController here but FwUpdateStatusV2 in
    /// EventId.
    /// </summary>
    public enum FunctionId : byte
    {
        ReadFunctionList = 0x65,
        FirmwareBankInfo = 0x18,
        GetLinkTime = 0x2A,
        RunJtag = 0x2B,
        FwUpdate = 0x0F,
        QueryJtag = 0x10,
        FwUpdateSubController = 0x27,
        FirmwareFiles = 0x2C,
        QuerySubController = 0x2D,
        SetFwBankStatus = 0x30,
        CopyFwBank = 0x31,
        GetActiveBank = 0x01
    }

    /// <summary>
    /// NotValid is 0, so a zeroed value reads as NotValid.
    /// </summary>
    public enum MagicIdDescription : uint
    {
        NotValid = 0,
        Valid = 1
    }

    /// <summary>
    /// Values are explicit from 1 to 5, and 0 is unnamed.
    /// </summary>
    public enum StatusDescription : uint
    {
        MustBoot = 1,
        BootedOnce = 2,
        Working = 3,
        NotWorking = 4,
        IncorrectValue = 5,
    }

    /// <summary>
    /// Hardware codes occupy 0x800 to 0x805. The other families declared here are software (0x01 to
    /// 0x17), sync time (0x600 to 0x609) and variable area (0xC00 to 0xC0A), so no two families
    /// share a number.
    /// </summary>
    public enum TraceCodeHw : uint
    {
        Missing = 0x800,
        MemoryTestFail = 0x801,
        Ccd = 0x802,
        Fpga = 0x803,
        OneWire = 0x804,
        Error = 0x805
    }

    /// <summary>
    /// Values run from 0x01 to 0x17, with 0x05 and 0x0A unassigned.
    /// </summary>
    [System.ComponentModel.Description ("Trace codes for all channels for the Mx35-platform i.e Mx35channel, PcsChannel, AngleChannel and EdmChannel.")]
    public enum TraceCodeSw : uint
    {
        InternalInterfaceing = 0x01,
        UnexpectedParameterError = 0x02,
        UnhandledSignalForProcess = 0x03,
        DmaAllocDeniedBufferSize = 0x04,
        UnexpectedTimeOut = 0x06,
        FileAccesError = 0x07,
        UnhandledFunction = 0x08,
        UseOfNullPointer = 0x09,
        UnhandledDefault = 0x0B,
        DdCallbackError = 0x0C,
        UnhandledFi = 0x0D,
        NorFlashAccessError = 0x0E,
        UnhandledFiArgument = 0x0F,
        SystemErrorHandler = 0x10,
        UnhandledSignalForCommand = 0x11,
        EnteredMsErrorInStateMachine = 0x12,
        BufferOverFlow = 0x13,
        UnsuccessfulInit = 0x14,
        StateMachineBroken = 0x15,
        UnhandledVariable = 0x16,
        UnexeptedExecutionFlow = 0x17
    }

    /// <summary>
    /// Codes run contiguously from 0x0600 to 0x0609. The last four have no DescriptionAttribute.
    /// </summary>
    public enum TraceCodeSyncTime : uint
    {
        [System.ComponentModel.Description ("Using SyncTime while mode == INVALID")]
        InvalidMode = 0x0600,
        [System.ComponentModel.Description ("During setup of SyncTime.")]
        Init = 0x0601,
        [System.ComponentModel.Description ("Related to mode switches etc.")]
        Mode = 0x0602,
        [System.ComponentModel.Description ("A Sync_Cap occurred even it wasn't setup for.")]
        UnexpectCaptureTrig = 0x0603,
        [System.ComponentModel.Description ("Used by sync time to disable \"get_synctime() in trace call, to avoid a loop.")]
        FromSyncClockStatus = 0x0604,
        [System.ComponentModel.Description ("Low level communication to the RTC chip.")]
        RtcCom = 0x0605,
        Verify = 0x0606,
        PllLockLost = 0x0607,
        Timeout = 0x0608,
        PcsFpga = 0x0609
    }

    /// <summary>
    /// Codes run contiguously from 0xC00 to 0xC0A in declaration order.
    /// </summary>
    [System.ComponentModel.Description ("Trace codes for VariableArea actions.")]
    public enum TraceCodeVariableArea : uint
    {
        Info = 0xC00,
        Warning = 0xC01,
        Error = 0xC02,
        InitError = 0xC03,
        EraseError = 0xC04,
        PutHeaderError = 0xC05,
        PutDataError = 0xC06,
        PutCrcError = 0xC07,
        SetError = 0xC08,
        ReadError = 0xC09,
        Validation = 0xC0A,
    }

    /// <summary>
    /// Each member is a separate bit from 0x1 to 0x8000, so all sixteen low bits are used exactly
    /// once and any combination fits in 16 bits. For example, UsbDc | SpiDc is 0x12.
    /// </summary>
    [System.ComponentModel.Description ("Trace channel for X35Common.")]
    public enum TraceMasksMx35Channel : uint
    {
        [System.ComponentModel.Description ("Extra information about actions in dma_alloc.")]
        DmaAlloc = 0x1,
        [System.ComponentModel.Description ("Extra info and error reports about USB dc relation with dd.")]
        UsbDc = 0x2,
        [System.ComponentModel.Description ("Extra information about actions in usb driver.")]
        UsbDriver = 0x4,
        XnpTraffic = 0x8,
        [System.ComponentModel.Description ("SPI dc relation with spi drivers.")]
        SpiDc = 0x10,
        [System.ComponentModel.Description ("Extra analyze info for device/client relation with supervisor.")]
        XnpFi = 0x20,
        [System.ComponentModel.Description ("Extra analyze and debug info for sync time clock.")]
        SyncTime = 0x40,
        [System.ComponentModel.Description ("\"Extra analyze and debug info for eMMC drive")]
        Emmc = 0x80,
        [System.ComponentModel.Description ("Extra analyze and debug info for Variable Area.")]
        VariableArea = 0x0100,
        [System.ComponentModel.Description ("Extra analyze and debug info for File Transfer.")]
        FileTransfer = 0x0200,
        [System.ComponentModel.Description("Extra analyze and debug info for loading of xsvf file to fpga.")]
        FpgaLoader = 0x0400,
        [System.ComponentModel.Description("Extra analyze and debug info for Firmware Upgrade.")]
        FirmwareUpgrade = 0x0800,
        [System.ComponentModel.Description ("Extra analyze and debug info for Power Fail signal.")]
        PowerFail = 0x1000,
        [System.ComponentModel.Description ("Information about power state handing")]
        DeviceState = 0x2000,
        [System.ComponentModel.Description ("Print to uart during startup.")]
        PrintStartup = 0x4000,
        [System.ComponentModel.Description ("Prints XNP buffer usage")]
        XnpDiagnostics = 0x8000
    }
}

#pragma warning restore 1591 // XML comments
