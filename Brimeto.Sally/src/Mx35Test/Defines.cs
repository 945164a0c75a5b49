#pragma warning disable 1591 // XML comments

namespace Brimeto.Sally.Mx35Test
{
    /// <summary>
    /// Values are zero-based, so VinN is N − 1: Vin5 is 0x4 and Vin8 is 0x7. All eight fit in three
    /// bits.
    /// </summary>
    [System.ComponentModel.Description ("Valid channel for A/D converter AD7997")]
    public enum Ad7997Channel : uint
    {
        Vin1 = 0x0,
        Vin2 = 0x1,
        Vin3 = 0x2,
        Vin4 = 0x3,
        Vin5 = 0x4,
        Vin6 = 0x5,
        Vin7 = 0x6,
        Vin8 = 0x7,
    }

    /// <summary>
    /// Uses ushort rather than uint. Ad7997 is 0 and is therefore the default value.
    /// </summary>
    [System.ComponentModel.Description ("Id for AD converters on X35.")]
    public enum AdcSel : ushort
    {
        [System.ComponentModel.Description ("Ad997 on X35.")]
        Ad7997 = 0,
        [System.ComponentModel.Description ("PMIC adc.")]
        Pmic = 1,
    }

    /// <summary>
    /// UnknownConnector is 0x04 rather than 0, so a zeroed value matches no member, not
    /// UnknownConnector.
    /// </summary>
    public enum ConnectorType : uint
    {
        [System.ComponentModel.Description ("Flexible Flat Cable used for PCS, Located on the bottom side of the X35 board.")]
        FfcPcs = 0x01,
        [System.ComponentModel.Description ("Flexible Flat Cable used for EDM, Located on the top side of the X35 board.")]
        FfcEdm = 0x02,
        [System.ComponentModel.Description ("USB micro-B connection. Used to for development and debugging,")]
        UsbMicroB = 0x03,
        [System.ComponentModel.Description ("Could not determine what connector is used.")]
        UnknownConnector = 0x04,
    }

    /// <summary>
    /// Small is 0x00, so it is what an unset value reads as.
    /// </summary>
    public enum DdrTestType : uint
    {
        Small = 0x00,
        Big = 0x01,
    }

    /// <summary>
    /// Status and completion ids are not in a fixed order: one-wire has status 0x02 after complete
    /// 0x01, while flash has status 0x03 before finished 0x04.
    /// </summary>
    public enum EventId : byte
    {
        OneWireScanAndReadStatus = 0x02,
        OneWireScanAndReadComplete = 0x01,
        FlashTestStatus = 0x03,
        FlashTestFinished = 0x04,
        TraceTest = 0x20
    }

    /// <summary>
    /// Ids 0x01 through 0x2C are each used once. HeapStats is declared late but fills 0x07, so the
    /// next free id is 0x2D.
    /// </summary>
    public enum FunctionId : byte
    {
        OneWireScanAndRead = 0x01,
        OneWireScanBus = 0x02,
        OneWireReadMemory = 0x03,
        OneWireReadSwitch = 0x04,
        OneWireWriteSwitch = 0x05,
        OneWireReadGenericDataV2 = 0x06,
        StreamTestUnsignedTypes = 0x08,
        StreamTestSignedTypes = 0x09,
        StreamTestTStringA = 0x0A,
        ReadStopList = 0x0B,
        RegFunction = 0x0C,
        UnregFunction = 0x0D,
        GetAllFunctions = 0x0E,
        StreamTestDecimalTypes = 0x0F,
        ReadClients = 0x10,
        StopAll = 0x11,
        SetX35AdMonitorReadSequence = 0x12,
        X35AdMonitorReadSequence = 0x13,
        SetTemperatureConfig = 0x14,
        GetTemperature = 0x15,
        DdrTestStart = 0x16,
        DdrTestGetResult = 0x17,
        I2cScan = 0x18,
        I2cWrite = 0x19,
        I2cRead = 0x1A,
        FlashTestInfo = 0x1B,
        FlashTestRead = 0x1C,
        FlashTestMarchFt = 0x1D,
        GetConnectorInfo = 0x1E,
        GetPowerFailStatus = 0x1F,
        GetCpuClocks = 0x20,
        GetProcessDebugInfo = 0x21,
        GetProcessSignalInfo = 0x22,
        SetPllEn = 0x23,
        GetPllEn = 0x24,
        PllInit = 0x25,
        GetRtcTime = 0x26,
        SetRtcTime = 0x27,
        GetSyncTimeStatus = 0x28,
        HeapStats = 0x07,
        DmaAllocStats = 0x29,
        PoolStats = 0x2A,
        ProcessSignals = 0x2B,
        OneWireReadCache = 0x2C
    }

    /// <summary>
    /// The on-board bus is 0x00 and the two expansion-connector buses take 0x01 and 0x02.
    /// </summary>
    public enum I2cBus : uint
    {
        [System.ComponentModel.Description ("Internal bus on X35 board.")]
        I2cOnBoard = 0x00,
        [System.ComponentModel.Description ("First bus in expansion connector.")]
        I2cExternal1 = 0x01,
        [System.ComponentModel.Description ("Second bus in expansion connector.")]
        I2cExternal2 = 0x02
    }

    /// <summary>
    /// Input is 0, and Output takes 1 implicitly.
    /// </summary>
    [System.ComponentModel.Description ("Defines an I/O pin as input or output.")]
    public enum IoPinDirection : uint
    {
        Input = 0,
        Output,
    }

    /// <summary>
    /// Low is 0 and High takes 1 implicitly, so the numbers equal the logic levels.
    /// </summary>
    [System.ComponentModel.Description ("Defines an I/O pin as High(\"1\") or Low (\"0\").")]
    public enum IoPinLevel : uint
    {
        Low = 0,
        High,
    }

    /// <summary>
    /// NotActive is 0 and Active 1, independent of IoPinLevel. With active-low logic, Low (0) pairs
    /// with Active (1).
    /// </summary>
    [System.ComponentModel.Description ("Defines an I/O pin as Active or Not Active.\nFor example: If an I/O pin works as output\nand has a logic level as \"0\" and control\nsomething  that is active low the status is\nActive!")]
    public enum IoPinStatus : uint
    {
        NotActive = 0,
        Active,
    }

    /// <summary>
    /// Running is 0, and every other member is a distinct single bit from 0x01 to 0x10.
    /// </summary>
    public enum OseProcessStatus : uint
    {
        [System.ComponentModel.Description ("The process is running, executing.")]
        Running = 0x00,
        [System.ComponentModel.Description ("Process is waiting in a receive.")]
        Receiving = 0x01,
        [System.ComponentModel.Description ("Process is holding on a delay call.")]
        Delayed = 0x02,
        [System.ComponentModel.Description ("The process is waiting on a semaphore.")]
        Semaphore = 0x04,
        [System.ComponentModel.Description ("The process is waiting on a fast semaphore.")]
        FastSemaphore = 0x08,
        [System.ComponentModel.Description ("The process is waiting for a remote call.")]
        Remote = 0x10
    }

    /// <summary>
    /// Only Ok (0x1) marks a valid buffer. The fault states take 0x2 to 0x5, and 0 is unnamed.
    /// </summary>
    public enum OseSignalStatus : uint
    {
        [System.ComponentModel.Description ("Valid signal buffer without problem.")]
        Ok = 0x1,
        [System.ComponentModel.Description ("The signal buffer is missing end mark.")]
        MissingEndmark = 0x2,
        [System.ComponentModel.Description ("Administration block is faulty.")]
        AdminBlockFaulty = 0x3,
        [System.ComponentModel.Description ("A wild pointer inside the signal pool.")]
        WildPointerInside = 0x4,
        [System.ComponentModel.Description ("A wild pointer outside any signal pool.")]
        WildPointerOutside = 0x5
    }

    /// <summary>
    /// Unknown is 0x00, so an unset value reads as Unknown rather than Enabled or Disabled.
    /// </summary>
    public enum PllEn : uint
    {
        Unknown = 0x00,
        Enabled = 0x01,
        Disabled = 0x02,
    }

    /// <summary>
    /// Pid is 0x1 and Prio 0x2, and 0 names no sort order.
    /// </summary>
    public enum ProcessDebugSortOption : uint
    {
        [System.ComponentModel.Description ("Sort process information in falling pid numbers.")]
        Pid = 0x1,
        [System.ComponentModel.Description ("Sort process information in falling priority order.")]
        Prio = 0x2,
    }

    /// <summary>
    /// Each value equals the bit it names, so (uint)RegisterBitStatus.Set is 1.
    /// </summary>
    public enum RegisterBitStatus : uint
    {
        [System.ComponentModel.Description ("Bit cleared (\"0\")")]
        Cleared = 0x0,
        [System.ComponentModel.Description ("Bit set (\"1\")")]
        Set = 0x1,
    }

    /// <summary>
    /// Uses ushort, like AdcSel. PMic is 0 and Tcn75 is 1.
    /// </summary>
    [System.ComponentModel.Description ("Temp sensors on the X35-board.")]
    public enum TempSensorId : ushort
    {
        [System.ComponentModel.Description ("X35Pcs PMic Die Temperature.")]
        PMic = 0,
        [System.ComponentModel.Description ("X35Pcs TCN75 Temperature")]
        Tcn75 = 1,
    }
}

#pragma warning restore 1591 // XML comments
