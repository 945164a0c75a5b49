using System;
using System.ComponentModel;

namespace Brimeto.Sally.EdmTest
{
    /// <summary>
    /// Values are grouped by subsystem in blocks of 256 (4096 = 0x1000, 4352 = 0x1100, 4608 =
    /// 0x1200), not in declaration order.
    /// </summary>
    [System.ComponentModel.Description("All trace codes used by EDM trace calls (excluding trace done in Mx35Common lib)")]
    public enum TraceCode : uint
    {
        TestMeasSingleShoot = 4608,
        FatPowerSwitch = 4096,
        FatPumpSupervisor = 4097,
        RfeGw = 4352,
    }

    /// <summary>
    /// This is the event id byte.
    /// </summary>
    public enum EventId : byte
    {
        /// <summary>
        /// Choices for the Analysis GUI buttons.
        /// </summary>
        AnalysisBtnSettings = 5,
        /// <summary>
        /// Add text to a CM control in analysis GUI log control.
        /// </summary>
        AnalysisLogControlAdd = 8,
        /// <summary>
        /// Choices for which values should be in the Analysis GUI output list.
        /// </summary>
        AnalysisOutputListSettings = 6,
        /// <summary>
        /// Vaulues in an Anaylysi GUI output list.
        /// </summary>
        AnalysisOuputListValues = 7,
        /// <summary>
        /// Sets the choices for what values to be displayed in plot area in Analysis GUI.
        /// </summary>
        AnalysisPlotSettings = 9,
        /// <summary>
        /// Send time records to plot the in Analysis GUI.
        /// </summary>
        AnalysisPlotValues = 10,
        /// <summary>
        /// One record for every grey wedge stress test run.
        /// </summary>
        GwStressTestLog = 11,
        /// <summary>
        /// One time record is send for every adjustment sample time (576Mhz resolution).
        /// </summary>
        SampleDataAdjusted = 12,
        /// <summary>
        /// A sample time.
        /// </summary>
        SampleData = 130,
        /// <summary>
        /// One time record is send for every sample time (576Mhz resolution).
        /// </summary>
        SampleDataFine = 4,
        /// <summary>
        /// Blob data that contains a datatable with time records from Dafne FPGA.
        /// </summary>
        RawDistanceDataBlob = 118,
        /// <summary>
        /// Blob data that contains a datatable with time records from Dafne FPGA (revised event).
        /// </summary>
        RawDistanceDataBlob2 = 3,
        /// <summary>
        /// Fat board power state.
        /// </summary>
        FatPowerStateEv = 101,
        /// <summary>
        /// RFE board power state.
        /// </summary>
        RfePowerStateEv = 1,
        /// <summary>
        /// SRX board power state.
        /// </summary>
        SrxPowerStateEv = 100,
        /// <summary>
        /// Event telling that  a part has been measured.
        /// </summary>
        StdDistance = 27,
        /// <summary>
        /// A time record from Dafne FPGA.
        /// </summary>
        RawDistanceDataEv = 117,
        /// <summary>
        /// A time record from Dafne FPGA (revised event).
        /// </summary>
        RawDistanceDataEv2 = 2,
    }

    /// <summary>
    /// Values are sent as raw numbers; renumbering would change which program a client selects.
    /// </summary>
    [System.ComponentModel.Description("One value for every availible analysis program")]
    public enum AnalysisProgram : uint
    {
        RefPulse = 0x0,
        FiberTemperature = 0x1,
        Corrections = 0x2,
        NoiseFft = 0x3,
        SampleDelays = 0x4,
        Dac1Dependency = 0x5,
    }

    public enum AnalysisColor : uint
    {
        Red = 0x0,
        Green = 0x1,
        Blue = 0x2,
        Gray = 0x3,
        Black = 0x4,
    }

    /// <summary>
    /// Same numbering as RfePowerState in EdmService; both must keep matching values to read the
    /// same wire data.
    /// </summary>
    [System.ComponentModel.Description("Availible power state on RFE board.")]
    public enum RfePowerState : uint
    {
        [System.ComponentModel.Description("Unknown/invalid power state due to erroneous settings.")]
        Invalid = 0,
        [System.ComponentModel.Description("No power for RFE activated.")]
        Off = 1,
        [System.ComponentModel.Description("Power to all i2c circuits.")]
        I2c = 2,
        [System.ComponentModel.Description("Power to GW motor control circuit.")]
        Gwi = 3,
        [System.ComponentModel.Description("Static attenuation as set by DAC.")]
        Static = 4,
        [System.ComponentModel.Description("Jtag/Boot- mux locked to RFE board.")]
        JtagEnabled = 5,
        [System.ComponentModel.Description("Enables 1V2D.")]
        Digital = 6,
        [System.ComponentModel.Description("FPGA running")]
        Fpga = 7,
        [System.ComponentModel.Description("Dynamic attenuation controlled by FPGA.")]
        Dynamic = 8,
    }

    /// <summary>
    /// Same numbering as SrxPowerState in EdmService; keep both in step.
    /// </summary>
    [System.ComponentModel.Description("Power state for SRX board.")]
    public enum SrxPowerState : uint
    {
        Off = 0,
        I2c = 1,
        SyncClock10MHz = 2,
        JtagEnable = 3,
        FpgaConfigured = 4,
        FpgaRun = 5,
        AnalogInput = 6,
        PowerSave = 7,
    }

    /// <summary>
    /// Same implicit 0 to 6 numbering as SaraFpgaDacMode; inserting a member here alone would make
    /// the two disagree.
    /// </summary>
    [System.ComponentModel.Description("Ac mode is operative mode, others are for debug/diagnostics.")]
    public enum RfeFpgaDacMode : uint
    {
        [System.ComponentModel.Description("Amplitude Correction mode. The mode in Sara FPGA during scanning (normal mode).")]
        Ac = 0,
        [System.ComponentModel.Description("Fixed output, DacStartValue in debug register decides level")]
        Fixed,
        [System.ComponentModel.Description("Incremental mode, DacStartValue/DacEndValue in debug register decides range.")]
        Inc,
        [System.ComponentModel.Description("Square mode, DacStartValue/DacEndValue in debug register decides min/max.")]
        Square,
        [System.ComponentModel.Description("Triangular mode, DacStartValue/DacEndValue in debug register decides range.")]
        Tri,
        [System.ComponentModel.Description("Should better be named \"UnSync Mode\" Runs tables exact as \"AC\" mode, but without waiting for DacTrigg signal,\nNumberOfTables in debug register decides how many tables will be used.")]
        Tabsync,
        [System.ComponentModel.Description("Tabular mode, Run just one table over and over. TableIndex in debug register decides table to use.")]
        Tab,
    }

    [System.ComponentModel.Description("Denotes internal poteniometer in a MCP4661 (Dual Digital Pot)")]
    public enum RfeInternalPotentiometerId : uint
    {
        P0 = 0,
        P1 = 1,
    }

    /// <summary>
    /// Members after TwoLinearViaPot are numbered implicitly as 1 and 2.
    /// </summary>
    [System.ComponentModel.Description("Depending on APD behavior (batches) and different HW and improved calibration method in production\nFW can be configure to do the temperature compensation in different ways.")]
    public enum ApdTemperatureCompMethod : uint
    {
        [System.ComponentModel.Description("This version can adjust APD voltage via two linear curves. Creates a correction curve as a bent linear curve.\nThe adjustment of APD voltage is done via a digital pot. The compensation curve is configured vid variable ApdTemperatureCompensation.")]
        TwoLinearViaPot = 0,
        /// <summary>
        /// A table for -25 to 75 degrees with one value per degree has 101 entries.
        /// </summary>
        [System.ComponentModel.Description("APD voltage is set via a digital pot and correction is read from a table given in production. One value for each degree in the\nrange -25C - 75C.")]
        TableToPot,
        [System.ComponentModel.Description("APD voltage is set via a 12-bit DAC and correction is read from a table given in production. One value for each degree in the\nrange -25C - 75C.")]
        TableToDac,
    }

    /// <summary>
    /// Values start at 1; zero names no sensor.
    /// </summary>
    [System.ComponentModel.Description("IC47-IC49 Temperature sensors (TCN75A) at SRX-board.")]
    public enum SrxTempSensor : uint
    {
        Ic47 = 1,
        Ic48 = 2,
        [System.ComponentModel.Description("Internal sensor in U2")]
        U2l = 3,
        [System.ComponentModel.Description("Sensor connected to ADC.")]
        U2r1 = 4,
        [System.ComponentModel.Description("Sensor connected to FPGA.")]
        U2r2 = 5,
    }

    /// <summary>
    /// Values 0 to 3 are the channel numbers themselves.
    /// </summary>
    [System.ComponentModel.Description("The DAC has only four channels.\nThe enum type for the channel make sure just one avilible channel number is used.")]
    public enum Mcp4728Channel : uint
    {
        ChannelA = 0x0,
        ChannelB = 0x1,
        ChannelC = 0x2,
        ChannelD = 0x3,
    }

    /// <summary>
    /// Values are signed step sizes, so one unit can be added directly to a pot position.
    /// </summary>
    public enum PotentiometerDirection : int
    {
        Decrease = -1,
        Increase = 1,
    }

    /// <summary>
    /// Example: 0xa8 = 0x80 | 0x28, which is pot 1 at the same circuit address as
    /// LaserPulseAmplitude; masking with 0x7f gives the address.
    /// </summary>
    [System.ComponentModel.Description("A byte value identifying one potentiometer.\nThe bits 0-6 representing the i2c addres of a certain pot circuite\nand bit 7 identifying potetiometer \"0\" or\"1\" in that circuite.")]
    public enum PotentiometerId : uint
    {
        [System.ComponentModel.Description("I2c Address 0x28 and pot 0.")]
        LaserPulseAmplitude = 0x28,
        [System.ComponentModel.Description("I2c Address 0x29 pot 0.")]
        Tec = 0x29,
        [System.ComponentModel.Description("I2c Address 0x2b pot 0.")]
        PumpLaserPreAmplifier = 0x2b,
        [System.ComponentModel.Description("I2c Address 0x28 and pot 1.")]
        LaserPulseBias = 0xa8,
        [System.ComponentModel.Description("I2c Address 0x29 pot 1.")]
        Aux = 0xa9,
        [System.ComponentModel.Description("I2c Address 0x2b pot 1.")]
        PumpLaserBoostAmplifier = 0xab,
    }

    /// <summary>
    /// Availible avilible bits in variable FatBoardMon.
    /// </summary>
    public enum FatBoardMonitorMask : uint
    {
        /// <summary>
        /// Values are single bits so monitors can be combined with bitwise OR; new members need an
        /// unused bit.
        /// </summary>
        [System.ComponentModel.Description("This bit corresponds to monitoring of board temperature via TCN75a.")]
        BoardTemperature= 0x00000001,
        [System.ComponentModel.Description("This bit corresponds to monitoring of seed laser amplitude and bias settings via AD7997.")]
        SeedLaser= 0x00000002,
        [System.ComponentModel.Description("This bit corresponds to monitoring of TEC output temperature (in seedlaser) via AD7997.")]
        TecTemperature= 0x00000004,
        [System.ComponentModel.Description("This bit corresponds to monitoring of TEC current read via AD7997.")]
        TecCurrent= 0x00000008,
        [System.ComponentModel.Description("This bit corresponds to monitoring of PA temperature via AD7997.")]
        PaTemperature= 0x00000010,
        /// <summary>
        /// At about 0.5 mm per 10 degrees, a 30 degree change shifts the distance by about 1.5 mm.
        /// </summary>
        [System.ComponentModel.Description("This bit start monitoring of temperature from ic47 on SRX board. The value is used to calculate/estimate the temperature\nof the fiber place in the telescope. There is a distance correction done depending on the fiber temperature.\nApproximate 0.5mm per 10degress.")]
        FiberTemperatureComp = 0x00000020,
        [System.ComponentModel.Description("This bit corresponse to 3v3 sensor voltage on AD7997 ic10 channel 8.")]
        Mon3V3Sensor = 0x00000040,
    }

    /// <summary>
    /// Values start at 1 and follow the power-up order from Off to BoostAmplifier.
    /// </summary>
    [System.ComponentModel.Description("Power state for FAT board")]
    public enum FatPowerState : uint
    {
        Off = 1,
        I2c = 2,
        Tec = 3,
        SeedLaser = 4,
        /// <summary>
        /// HeatingPumps is reported only and lies between SeedLaser and PreAmplifier in the order.
        /// </summary>
        [System.ComponentModel.Description("Not possible to set this state. FAT power control stay in this stay until pumps are heated to a\ntemperature they can handle before switched on.")]
        HeatingPumps = 5,
        PreAmplifier = 6,
        BoostAmplifier = 7,
    }

    [System.ComponentModel.Description("This status tells if the checksum in the i2c EEProm on FAT board flags the stored values as correct or not.")]
    public enum FatEepromCheckSumStatus : uint
    {
        ChecksumCorrect = 0,
        ChecksumError = 1,
        EepromCleared = 2,
    }

    /// <summary>
    /// Values 0 to 7 map directly to the eight outputs.
    /// </summary>
    public enum Max7324OutputId : uint
    {
        O0 = 0,
        O1 = 1,
        O2 = 2,
        O3 = 3,
        O4 = 4,
        O5 = 5,
        O6 = 6,
        O7 = 7,

    }

    /// <summary>
    /// Values 0 to 7 map directly to the eight inputs.
    /// </summary>
    public enum Max7324InputId : uint
    {
        I0 = 0,
        I1 = 1,
        I2 = 2,
        I3 = 3,
        I4 = 4,
        I5 = 5,
        I6 = 6,
        I7 = 7,
    }

    /// <summary>
    /// Ids are listed out of numeric order, and their byte values go on the wire; each must stay
    /// unique within 0 to 255 and keep its number.
    /// </summary>
    public enum FunctionId : byte
    {
        /// <summary>
        /// Set power state on SRX board.
        /// </summary>
        SrxPowerStateFunc = 100,
        /// <summary>
        /// Set power state on FAT board.
        /// </summary>
        FatPowerStateFunc = 101,
        /// <summary>
        /// Get power state from SRX board.
        /// </summary>
        GetSrxPowerState = 102,
        /// <summary>
        /// Get power state from FAT board.
        /// </summary>
        GetFatPowerState = 103,
        /// <summary>
        /// Set read sequence for SRX monitoring.
        /// </summary>
        SetSrxAdMonitorReadSequence = 104,
        /// <summary>
        /// Get config and read values for SRX monitoring.
        /// </summary>
        SrxAdMonitorReadSequence = 105,
        /// <summary>
        /// Set read sequence for FBAT monitoring.
        /// </summary>
        SetFatAdMonitorReadSequence = 106,
        /// <summary>
        /// Get read sequence for FAT monitoring.
        /// </summary>
        FatAdMonitorReadSequence = 107,
        /// <summary>
        /// Set read sequence for second part of FAT monitoring.
        /// </summary>
        SetFatAdMonitor2ReadSequence = 68,
        /// <summary>
        /// Get read sequence for second part of FAT monitoring.
        /// </summary>
        FatAdMonitor2ReadSequence = 69,
        /// <summary>
        /// Get about 25 status bits for FAT and SRX board.
        /// </summary>
        BoardStatus = 108,
        /// <summary>
        /// Read one of foour registers in MCP4728 on FAT board that controls the laser power in the green seed laser.
        /// </summary>
        ReadMcp4728DacOnFatBoard = 109,
        /// <summary>
        /// Change register data for an internal register.
        /// </summary>
        WriteChannelDataToMcp4728OnFatBoard = 110,
        /// <summary>
        /// Copy the register to EEProm in the M
        /// </summary>
        StoreChannelDataToMcp4728OnFatBoard = 111,
        /// <summary>
        /// Read FAT board.
        /// </summary>
        ReadIoExpanderOnFatBoard = 112,
        /// <summary>
        /// Write to IO Expander on FAT board.
        /// </summary>
        SetIoExpanderOutputOnFatBoard = 113,
        /// <summary>
        /// Read a value fromn one digital pot.
        /// </summary>
        ReadPotValue = 114,
        /// <summary>
        /// Write a value to one digital pot.
        /// </summary>
        WritePotValue = 115,
        /// <summary>
        /// Step to next value an ho
        /// </summary>
        StepPot = 116,
        /// <summary>
        /// Set the mode to use when time records from FPGA will be tranfered to SW client.
        /// </summary>
        SetRawDistanceMode = 117,
        /// <summary>
        /// Set the mode to use to collect the raw distance data from FPGA.
        /// One reason to use diffrent modes is the stability of the SDMA controller.
        /// </summary>
        SetRawDistanceCollectMode = 118,
        /// <summary>
        /// Read AD7997 on SRX board.
        /// </summary>
        ReadSrxAdMonitorReadSequence = 119,
        /// <summary>
        /// Read AD7997 on FAT board.
        /// </summary>
        ReadFatAdMonitorReadSequence = 120,
        /// <summary>
        /// Get readings from TCN75a and AD7997on board FAT (several temperatures available).
        /// </summary>
        GetFatPumpStatus = 121,
        /// <summary>
        /// Set needed power when pre amplifier is used. The value is used to check if pre amp has reached the limit.
        /// </summary>
        SetPreAmpWantedPower = 122,
        /// <summary>
        /// Set needed power when boost amplifier is used. The value is used to check if boost amp has reached the limit.
        /// </summary>
        SetBoostAmpWantedPower = 123,
        /// <summary>
        /// Set temperature compensation coefficients used to calculate the output power from the ptp amps for each degree.
        /// </summary>
        SetPreAmpTemperatureCoeff = 124,
        /// <summary>
        /// Set temperature compensation coefficients used to calculate the output power from the boost amps for each degree.
        /// </summary>
        SetBoostAmpTemperatureCoeff = 125,
        /// <summary>
        /// Read temperature compensation coefficients used to calculate the output power from the ptp amps for each degree.
        /// </summary>
        GetPumpTemperatureCoeffs = 126,
        /// <summary>
        /// Read all available temperature sensors on RFE, Sara FPGA.
        /// </summary>
        ReadSrxAllTemperatures = 127,
        /// <summary>
        /// Read temperature from one of the available sensors om FAT.
        /// </summary>
        ReadFatTemperature = 128,
        /// <summary>
        /// Read temperature from one of the available sensors om SRX.
        /// </summary>
        ReadSrxTemperature = 129,
        /// <summary>
        /// Read next coarse table the FPGA part of Dafne.
        /// </summary>
        SendAllSamples = 130,
        /// <summary>
        /// Reads about 20 status bits from Dafne FPGA.
        /// </summary>
        FpgaStatus = 131,
        /// <summary>
        /// Reads the action bits in channel register for external control
        /// </summary>
        ReadFpgaActionBits = 132,
        /// <summary>
        /// Sets one of 8 control bits from channel register in Dafne FPGA.
        /// </summary>
        SetFpgaActionBit = 133,
        /// <summary>
        /// Set the average noise levels in the FPGA.
        /// </summary>
        SetFpgaPulseNoiseLevels = 134,
        /// <summary>
        /// Reads the average noise levels in the FPGA.
        /// </summary>
        ReadFpgaPulseNoiseLevels = 135,
        /// <summary>
        /// Reset the prim part in the Dafne FPGA.
        /// </summary>
        FpgaReset = 136,
        /// <summary>
        /// Read one of four read registers in the Dafne FPGA.
        /// </summary>
        ReadFpgaDebugRegister = 137,
        /// <summary>
        /// Writes to one of three write registers in the Dafne FPGA.
        /// </summary>
        SetFpgaDebugRegister = 138,
        /// <summary>
        /// Sends a collection of six Samples around peak (actualy 3x3x2 = 18 time records. 6 time records around the three highest amplitude).
        /// </summary>
        SendWindowOfSamples = 139,
        /// <summary>
        /// Set manual opertion of grey wedge and move it by indexes.
        /// </summary>
        GwManual = 140,
        /// <summary>
        /// Set position of grey wedge in micro meters. Range is 12.6 - 60.0 that corresponds to 10 - 0 dB.
        /// </summary>
        SetGwPosition = 141,
        /// <summary>
        /// Get position of grey wedge in micro meters. Range is 12.6 - 60.0 that corresponds to 10 - 0 dB.
        /// </summary>
        GetGwPosition = 142,
        /// <summary>
        /// Move grey wedge away from source by increasing the grey wedge index.
        /// </summary>
        GwIncrease = 143,
        /// <summary>
        /// Move grey wedge towards the source by decreasing the grey wedge index.
        /// </summary>
        GwDecrease = 144,
        /// <summary>
        /// Set up which monitor channels and current sense resistor to use.
        /// </summary>
        RfeAdSetMonitorConfig = 145,
        /// <summary>
        /// Read all monitor channels one time.
        /// </summary>
        RfeAdReadMonitorSequence = 146,
        /// <summary>
        /// Returns the current configuration of the Ad7997 monitors.
        /// </summary>
        RfeAdGetMonitorConfig = 147,
        /// <summary>
        /// Read all connected temperature sensors.
        /// </summary>
        RfeTemperatureRead = 148,
        /// <summary>
        /// Read all pots on RFE board. Revised version.
        /// </summary>
        RfePotRead = 149,
        /// <summary>
        /// Write values to the three pots before power might applied to them.
        /// </summary>
        RfePotWrite = 150,
        /// <summary>
        /// Update values in the three pots with new wanted values when it is possible.
        /// </summary>
        RfePotStep = 151,
        /// <summary>
        /// Find reference point for grey wedge motor.
        /// </summary>
        InitGw = 152,
        /// <summary>
        /// All time records that has arrived or will arrive after RefPulse with be sent to client and be logged on console.
        /// </summary>
        TraceSingleShoots = 153,
        /// <summary>
        /// Read the seven debug control buttons in analysis gui.
        /// </summary>
        ReadFpgaDebugButtons = 154,
        /// <summary>
        /// Set and Clear debug button value.
        /// </summary>
        FpgaDebugButtonAction = 155,
        /// <summary>
        /// Write the interlace part of the deflection table.
        /// </summary>
        SetDeflectionCompTable = 156,
        /// <summary>
        /// Read the interlace part from deflection table.
        /// </summary>
        GetDeflectionCompTable = 157,
        /// <summary>
        /// Sets the level for when interleave will be included in high resolution time records.
        /// </summary>
        SetFpgaInterleaveLevel = 158,
        /// <summary>
        /// Gets the level for when interleave will be included in high resolution time records.
        /// </summary>
        GetFpgaInterleaveLevel = 159,
        /// <summary>
        /// Request to set the blind block window.
        /// </summary>
        SetPulseBlockWindow = 160,
        /// <summary>
        /// Request to get the blind block window.
        /// </summary>
        GetPulseBlockWindow = 161,
        /// <summary>
        /// Set RFE board to a specific state.
        /// </summary>
        RfePowerStateSet = 1,
        /// <summary>
        /// Read pos and neg value of IO pin on RFE board.
        /// </summary>
        RfeIoRead = 3,
        /// <summary>
        /// Change output pin RFE board.
        /// </summary>
        RfeIoWrite = 4,
        /// <summary>
        /// Read a location in EEProm on RFE board.
        /// </summary>
        RfeEepromRead = 5,
        /// <summary>
        /// Write a location in EEProm on RFE board.
        /// </summary>
        RfeEepromWrite = 6,
        /// <summary>
        /// Write a location in EEProm on RFE board.
        /// </summary>
        RfeEepromClr = 7,
        /// <summary>
        /// Read the 8-bit register in the expander on the RFE board.
        /// </summary>
        RfeExpanderRead = 8,
        /// <summary>
        /// Write the 8-bit register in the expander on the RFE board.
        /// </summary>
        RfeExpanderWrite = 9,
        /// <summary>
        /// Sample time from ADC 2Gs on RFE board tht comes from SRX board.
        /// </summary>
        RfeDacInfo = 10,
        /// <summary>
        /// Write the channel register of a DAC on RFE board.
        /// </summary>
        RfeDacWrite = 11,
        /// <summary>
        /// Spi test with status bit in Sara FPGA.
        /// </summary>
        RfeFpgaSpiTest = 12,
        /// <summary>
        /// Read status bits.
        /// </summary>
        RfeFpgaStatus = 13,
        /// <summary>
        /// Transfer a voltage correction values table to Sara FPGA on RFE board for DAC(s).
        /// </summary>
        RfeFpgaLoadTable = 14,
        /// <summary>
        /// Set ctrl- register for a DAC in Sara FPGA.
        /// </summary>
        RfeFpgaSetDacCtrl = 15,
        /// <summary>
        /// Set debug register for a DAC in Sara FPGA.
        /// </summary>
        RfeFpgaSetDacDebug = 16,
        /// <summary>
        /// Set the ctrl register in a dac in Sara FPGA to reset position. No lateched will be overwritten
        /// </summary>
        RfeFpgaSetDacReset = 17,
        /// <summary>
        /// Setting action bits to default value according RFEs tch bits. Only in develop mode.
        /// </summary>
        RfeFpgaSetDefault = 18,
        /// <summary>
        /// Read debug register.
        /// </summary>
        RfeFpgaDebug = 19,
        /// <summary>
        /// Reset the Sara FPGA.
        /// </summary>
        RfeFpgaReset = 20,
        /// <summary>
        /// Read power state for RFE board.
        /// </summary>
        RfePowerStateGet = 2,
        /// <summary>
        /// Set ctrl- register for a DAC in Sara FPGA with parameter of type SaraFpgaDacModes.
        /// </summary>
        RfeFpgaSetDacCtrlRaw = 21,
        /// <summary>
        /// Set debug register for a DAC in Sara FPGA with parameter of type SaraFpgaDacDebug.
        /// </summary>
        RfeFpgaSetDacDebugRaw = 22,
        /// <summary>
        /// Set the width that one GW encoder index-step means (initial value 4626 nm).
        /// </summary>
        SetSrxFpgaGwBlockWidth = 23,
        /// <summary>
        /// Get the width that one GW encoder index-step means (initial value 4626 nm).
        /// </summary>
        GetSrxFpgaGwBlockWidth = 24,
        /// <summary>
        /// Get the Setting for where raw distance data from FPGA should end up. See also SetRawDistanceMode.
        /// </summary>
        GetRawDistanceMode = 25,
        /// <summary>
        /// Get the Setting for what should trigger distance data collection from FPGA and also where it is collected from.
        /// </summary>
        GetRawDistanceCollectMode = 26,
        /// <summary>
        /// Starts measureing a predifined target and will count time.
        /// The time its counts from askes for a measure until it has a relyable CG makes the function ending sending the event StdDistance.
        /// The event carries the time count.
        /// </summary>
        MeasureStd = 27,
        /// <summary>
        /// Sets where compensations will be done.
        /// </summary>
        SetFwCalculatedCompensations = 28,
        /// <summary>
        /// Gets where compensations will be done.
        /// </summary>
        GetFwCalculatedCompensations = 29,
        /// <summary>
        /// Send either a table with any of the three predifined sizes (8, 64k or 1M samples) or a table with a size from one sample and up to the size of RFE flash.
        /// </summary>
        RfeFpgaLoadTableCustomSize = 30,
        /// <summary>
        /// Set the number of times the table will be used in AC mode, len parameter will be calculated accordingly.
        /// </summary>
        SetSaraTableSize = 31,
        /// <summary>
        /// Shares the number of SetSaraMode in the Ver2 set minus 41 only by chance; Ver2 requests
        /// have their own ids from 71 on.
        /// </summary>
        SetSaraMode = 32,
        /// <summary>
        /// Turn DAC(s) output on or off (output will be constant if off).
        /// </summary>
        SetSaraDacEnable = 33,
        /// <summary>
        /// Configure a positive offset in time (using internal 80G clock) for voltage correction table and ref peak time record.
        /// </summary>
        SetSaraDacTriggOffset = 34,
        /// <summary>
        /// Decide if Sara FPGA should find a starting point for voltage table depending on peak position or always use configured values.
        /// </summary>
        SetSaraFixStartEnd = 35,
        /// <summary>
        /// Configure the number of tables to run when in mode "tabSync".
        /// </summary>
        SetSaraNumberOfTables = 36,
        /// <summary>
        /// Configure a table index for a table to use for all tables when in "Tab Mode".
        /// </summary>
        SetSaraSingleTableIndex = 37,
        /// <summary>
        /// Transfer table values in an array to Dafne FPGA.
        /// </summary>
        SetSaraToVaValues = 38,
        /// <summary>
        /// Read status bits for clocks and phase lock loops in Sara FPGA.
        /// </summary>
        GetSaraStatus = 39,
        /// <summary>
        /// Configure debug register in Sara FPGA.
        /// </summary>
        SetSaraDebugBits = 40,
        /// <summary>
        /// Read debug register in Sara FPGA.
        /// </summary>
        GetSaraDebugBits = 41,
        /// <summary>
        /// Set debug register in Sara FPGA to default value.
        /// </summary>
        SetSaraDefault = 42,
        /// <summary>
        /// Clear configured values and reset power of Sara FPGA and then restore settings while keeping Sara FPGA in reset state.
        /// </summary>
        DoSaraReset = 43,
        /// <summary>
        /// Read one of the fast DACs memory content in two's complementary and convert it to a float in the range -1.0 to 1.0
        /// </summary>
        GetSaraTable = 44,
        /// <summary>
        /// Set time for when SW should stop trying to retrive a Reference pulse time record from FPGA.
        /// </summary>
        SetReferencePulseTimeout = 45,
        /// <summary>
        /// Get time for when SW should stop trying to retrive a Reference pulse time record from FPGA.
        /// </summary>
        GetReferencePulseTimeout = 46,
        /// <summary>
        /// Collect 3 fine time records for every normally collected tiem record from FPGA.
        /// </summary>
        AllSamplesFine = 47,
        /// <summary>
        /// Set time in picoseconds that SW will wait after fiber opening to before making pulse release request.
        /// </summary>
        SetLaserTrigDelay = 48,
        /// <summary>
        /// Get time in picoseconds that SW will wait after fiber opening to before making pulse release request.
        /// </summary>
        GetLaserTrigDelay = 49,
        /// <summary>
        /// Id 50 sits between the laser delay and calibration requests; keep it fixed.
        /// </summary>
        DafneStatus = 50,
        /// <summary>
        ///  Start APD temperature compensation calibration.
        /// </summary>
        DoAdcCalibration = 51,
        /// <summary>
        /// Request to set a position in FPGA, when noise level will be changed to high in FPGA (workaround solution for interference).
        /// </summary>
        SetNoiseLevelChangePosition = 52,
        /// <summary>
        /// Request to get the in FPGA saved position, when noise level will be change to high in FPGA (workaround solution for interference).
        /// </summary>
        GetNoiseLevelChangePosition = 53,
        /// <summary>
        /// Request to get the firmware version of the Sara FPGA at RFE.
        /// </summary>
        GetSaraFpgaVersion = 54,
        /// <summary>
        /// Request to set the BA power/power vs luminance compensation to be applied to accepted refPulse amplitude in the FW.
        /// </summary>
        SetBaPowerForRefPeak = 55,
        /// <summary>
        /// Request to get the BA power/power vs luminance compensation to be applied to accepted refPulse amplitude in the FW.
        /// </summary>
        GetBaPowerForRefPeak = 56,
        /// <summary>
        /// Request to update data for a GUI button in analysis GUI,
        /// </summary>
        AnalysisBtnPressed = 58,
        /// <summary>
        /// A client tells which analysis program to be active.
        /// </summary>
        AnalysisProgramChanged = 59,
        /// <summary>
        /// Request grey wedge mode. Amplitude controlled or manually controlled.
        /// </summary>
        GetGwManualMode = 57,
        /// <summary>
        /// Set the number of pulses in a set average wen gw controled.
        /// </summary>
        SetDafneAverageLevel = 60,
        /// <summary>
        /// Get the number of pulses in a set average wen gw controled.
        /// </summary>
        GetDafneAverageLevel = 61,
        /// <summary>
        /// Switch between luminance and peak ampitude to controll the grey wedge.
        /// </summary>
        SetLuminanceVsPeakAmplitudeSwitch = 62,
        /// <summary>
        /// Get the current mode deciding the grey wedge indexes.
        /// </summary>
        GetLuminanceVsPeakAmplitudeSwitch = 63,
        /// <summary>
        /// Request to search for a GW index, based on start index and direction.
        /// </summary>
        SearchGwIndex = 64,
        /// <summary>
        /// Request to start a GW stress test.
        /// </summary>
        GwStressTest = 65,
        /// <summary>
        /// Set the seed laser amplitude compensation write to Fat board.
        /// Use type Eeprom as a generic enum to be backvard compatible.
        /// </summary>
        FatEepromPumpPowerWrite = 66,
        /// <summary>
        /// Get the seed laser amplitude compensation write to Fat board
        /// </summary>
        FatEepromPumpPowerRead = 67,
        /// <summary>
        /// Request to start or stop simulated grey wedge motions.
        /// </summary>
        SetGwAmplitudeSim = 70,
        /// <summary>
        /// Set ctrl- register for a DAC in Sara FPGA with parameter of type SaraFpgaDacModes.
        /// Also include informaution about if to turn off, leaving current DAC output as it is.
        /// </summary>
        RfeFpgaLoadTableCustomSizeVer2 = 71,
        /// <summary>
        /// Set the nu
        /// </summary>
        SetSaraTableSizeVer2 = 72,
        /// <summary>
        /// This is the same as SetSaraMode just revised to not reset written position in bare register.
        /// </summary>
        SetSaraModeVer2 = 73,
        /// <summary>
        /// This is the same as SetSaraDacEnable just revised to not reset written position in bare register.
        /// </summary>
        SetSaraDacEnableVer2 = 74,
        /// <summary>
        /// This is the same as SetSaraDacTriggOffset just revised to not reset written position in bare register.
        /// </summary>
        SetSaraDacTriggOffsetVer2 = 75,
        /// <summary>
        /// This is the same as SetSaraFixStartEnd just revised to not reset written position in bare register.
        /// </summary>
        SetSaraFixStartEndVer2 = 76,
        /// <summary>
        /// This is the same as SetSaraNumberOfTables just revised to not reset written position in bare register.
        /// </summary>
        SetSaraNumberOfTablesVer2 = 77,
        /// <summary>
        /// This is the same as SetSaraSingleTableIndex just revised to not reset written position in bare register.
        /// </summary>
        SetSaraSingleTableIndexVer2 = 78,
        /// <summary>
        /// This is the same as SetSaraToVaValues just revised to not reset written position in bare register.
        /// </summary>
        SetSaraToVaValuesVer2 = 79,
        /// <summary>
        /// This is the same as GetSaraStatus just revised to not reset written position in bare register.
        /// </summary>
        GetSaraStatusVer2 = 80,
        /// <summary>
        /// This is the same as SetSaraDefault just revised to not reset written position in bare register.
        /// </summary>
        SetSaraDefaultVer2 = 81,
        /// <summary>
        /// This is the same as DoSaraReset just revised to not reset written position in bare register.
        /// </summary>
        DoSaraResetVer2 = 82,
        /// <summary>
        /// Sets DAFNE into bad part simu mode
        /// </summary>
        SimulateBadPartDistances = 83,
        /// <summary>
        /// One time record is sent for every sample time (576Mhz resolution) with also an adjustment from temperator fiber.
        /// </summary>
        AllSampleTimeAdjusted = 84,
        /// <summary>
        /// Revised version EEPROM write, which includes an option to overwrite/protect EEPROM slot.
        /// </summary>
        RfeEepromWriteVer2 = 85,
        /// <summary>
        /// Revised version EEPROM clr, which includes an option to overwrite/protect EEPROM slot.
        /// </summary>
        RfeEepromClrVer2 = 86,
    }

    /// <summary>
    /// Request for CG without any compensations.
    /// </summary>
    public enum FwCalculatedCompensations : uint
    {
        /// <summary>
        /// Compensations done for how much the temperature affects the APD amplification and voltage.
        /// </summary>
        ApdTemperatureCompensation = 1,

        /// <summary>
        /// Compensations done to correct the CG when the time distance is not the same time as the ref pulse to the target If there is a Fourier misfit of the target.
        /// </summary>
        CgCorrectionCalculation = 2,

        /// <summary>
        /// Compensations done for the difference between meas pulse amplitude and the ref peak (used for corrections).
        /// </summary>
        PeakAmplitudeCalculation = 4,

        /// <summary>
        /// Compensations done for how much the temperature affects the attenuator 1 distance.
        /// </summary>
        Atn1DistanceCompensation = 8,

        /// <summary>
        /// Compensations done for how much the temperature affects the attenuator 2 distance.
        /// </summary>
        Atn2DistanceCompensation = 16,

        /// <summary>
        /// Compensations done for how much the APD temperature affects the Bit Error in ADC.
        /// </summary>
        AdcBitErrorCompensation = 32,

        /// <summary>
        /// Change in CG when squaring meas pulse.
        /// </summary>
        CgSqrCalculation = 64,
        /// <summary>
        /// Compensations done for how much the temperature in diode affects the phase detector.
        /// </summary>
        FiberTemperatureCompensation = 128,

        /// <summary>
        /// Compensations done for APD dark current influence vs short distance.
        /// </summary>
        CloseRangeDcCompensation = 0x00000100,
        /// <summary>
        /// Compensations to determine a weak signal limit level.
        /// </summary>
        WeakSignalLimit = 0x00000200,
        /// <summary>
        /// Compensations done if grey wedge index measure different from expected value (time offset).
        /// </summary>
        GwPositionCompensation = 0x00000400,
        /// <summary>
        /// Compensations done if the temperature in diode affects the calibration of the two fast DACs.
        /// </summary>
        SaraAtnTemperatureComp = 0x00000800,
        /// <summary>
        /// Request to use simulated amplitude values.
        /// </summary>
        GwSimuAmpl = 0x00001000,
        /// <summary>
        /// Request that temperature compensation is done for atenuator 1.
        /// </summary>
        Atn1DistCompTemperature = 0x00002000,
        /// <summary>
        /// Request that temperature compensation is done for atenuator 2.
        /// </summary>
        Atn2DistCompTemperature = 0x00004000,
        /// <summary>
        /// Request that the reference amplitude is supervised during measurement.
        /// </summary>
        RefAmplitudeCheck = 0x00008000,
        /// <summary>
        /// A request to perform a adjustment of the normalized CG depending on the measurenment amplitude according to a compensation table.
        /// </summary>
        AmplitudeVsCgCorrection = 0x00010000,
    }

    /// <summary>
    /// Zero means off, so a default value leaves simulation stopped.
    /// </summary>
    public enum GwAmplitudeSim : uint
    {
        /// <summary>
        /// Stop amplitude simulation and return to normal "real mode".
        /// </summary>
        Off = 0,
        /// <summary>
        /// Start simulation of sinus amplitudes.
        /// </summary>
        Sinus = 1,
        /// <summary>
        /// Start simulation of square wave amplitudes.
        /// </summary>
        Square = 2,
    }

    /// <summary>
    /// The number of pulses is 2 raised to the value: 6 gives 2^6 = 64 pulses.
    /// </summary>
    public enum DafneAverageMode : uint
    {
        Average_1Pulse = 0,
        Average_2Pulses = 1,
        Average_4Pulses = 2,
        Average_8Pulses = 3,
        Average_16Pulses = 4,
        Average_32Pulses = 5,
        Average_64Pulses = 6,
    }

    /// <summary>
    /// Values start at 1; zero is no action.
    /// </summary>
    public enum DebugButtonAction : uint
    {
        [System.ComponentModel.Description("Set level high")]
        Set = 1,
        [System.ComponentModel.Description("Set level low")]
        Clear = 2,
        [System.ComponentModel.Description("If level low, make poitive pulse. If level high, make negative pulse.")]
        Pulse = 3,
    }

    /// <summary>
    /// None = 0 marks an unset pin.
    /// </summary>
    public enum EdmIoPinId : uint
    {
        [System.ComponentModel.Description("Invalid pin")]
        None = 0,
        RfeI2c = 1,
        RfeDig = 2,
        RfeGwi = 3,
    }

    /// <summary>
    /// BothPumps = 3 equals OnlyPa | OnlyBa, so the values can be read as two flag bits.
    /// </summary>
    public enum FatPumpTemperatureSupervise : uint
    {
        None = 0,
        OnlyPa = 1,
        OnlyBa = 2,
        BothPumps = 3,
    }

    /// <summary>
    /// Button numbers are one less than their values; Button0 is sent as 1.
    /// </summary>
    [System.ComponentModel.Description("Avilible buttoms for debug signals to SRX FPGA")]
    public enum FpgaDebugButton : uint
    {
        Button0 = 1,
        Button1 = 2,
        Button2 = 3,
        Button3 = 4,
    }

    public enum FpgaResetType : uint
    {
        Prim = 1,
        Setup = 2,
        ShortReset = 3,
    }

    public enum GwMode : uint
    {
        [System.ComponentModel.Description("The grey wedge is controlled by the target pulse amplitude and is trying to keep the amplitude in a prefarable range.")]
        AmplitudeControlled = 1,
        [System.ComponentModel.Description("The grey wedge is controled manual by the \"Set\" command from external clients.")]
        ManualControlled = 2,
        GwMode_External = ManualControlled,
    }

    /// <summary>
    /// Each step is 78 ps: value 25 gives 25 x 78 = 1950 ps. RollAll = 31 is outside this scale and
    /// is not a delay.
    /// </summary>
    public enum LaserTrigDelay : uint
    {
        Delay0Ps = 0,
        Delay78Ps = 1,
        Delay156Ps = 2,
        Delay234Ps = 3,
        Delay312Ps = 4,
        Delay390Ps = 5,
        Delay468Ps = 6,
        Delay546Ps = 7,
        Delay624Ps = 8,
        Delay702Ps = 9,
        Delay780Ps = 10,
        Delay858Ps = 11,
        Delay936Ps = 12,
        Delay1014Ps = 13,
        Delay1092Ps = 14,
        Delay1170Ps = 15,
        Delay1248Ps = 16,
        Delay1326Ps = 17,
        Delay1404Ps = 18,
        Delay1482Ps = 19,
        Delay1560Ps = 20,
        Delay1638Ps = 21,
        Delay1716Ps = 22,
        Delay1794Ps = 23,
        Delay1872Ps = 24,
        Delay1950Ps = 25,
        RollAll = 31,
    }

    /// <summary>
    /// Values are sent as raw numbers, so existing members must keep them.
    /// </summary>
    public enum RawDistanceCollectMode : uint
    {
        [System.ComponentModel.Description("When a page in FPGA is full the FPGA will activate the SDMA controller by pulling pad GPIO1_1.\nWhen SDMA controller has transfered the data to a buffer in primary memory of MX35 it will generate an interupt to ARM11.")]
        FpgaSdma = 0,
        [System.ComponentModel.Description("When a page in FPGA is full the FPGA will generate an interupt to iMX35 by activation of pad GPIO1_1.\nThe ARM11 will then copy the data from FPGA (via WEIM) to primary memory.")]
        FpgaCopy = 1,
        [System.ComponentModel.Description("An EPIT timer is set to generate interrupts. In the interupt service rutin the SDMA controller is activated to copy data from\nNOR flash to primary memory. When data is transfered by SDMA it generates an interupt to ARM11.")]
        NorFlashSdma = 2,
        [System.ComponentModel.Description("An EPIT timer is set to generate interrupts. After an interrupt data is copied from NOR flash to primoray memory by ARM11.")]
        NorFlashCopy = 3,
        [System.ComponentModel.Description("An EPIT timer is set to generate interrupts.\nAfter an interrupt one FPGA page is copied from a file in local file system to primory memory.")]
        ReadFromFile = 4,
    }

    /// <summary>
    /// None = 0 means data is discarded after use, so a zero setting sends nothing to the client.
    /// </summary>
    public enum RawDistanceMode : uint
    {
        [System.ComponentModel.Description("Raw distance data from FPGA will be deleted when read and used.")]
        None = 0,
        [System.ComponentModel.Description("Raw distance data from FPGA will be sent to the client who\nset this mode. It will be sent in event \"RawDistanceData\"\nwith every raw distance data as an elemet in an array.")]
        SendArray = 1,
        [System.ComponentModel.Description("Raw distance data from FPGA will be sent to the client who\nset this mode. It will be sent in event \"RawDistanceDataBlob\"\nwith all raw distance data as a stream in a TBLob.")]
        SendBlob = 2,
        [System.ComponentModel.Description("Raw distance data will be save in a file in the local file system.")]
        Save = 3,
    }

    public enum RfeAdId : uint
    {
        Adc1 = 1,
        Adc2 = 2,
    }

    public enum RfeFpgaDac : uint
    {
        Dac1 = 1,
        Dac2 = 2,
        DisableDac1_DisableDac2 = 0,
        Fpga0 = Dac1,
        Utp331H11_1 = Dac1,
    }

    public enum RfePotentiometerId : uint
    {
        [System.ComponentModel.Description("Two following channels.")]
        TempComp = 1,
        [System.ComponentModel.Description("Only one channel used.")]
        ApdVolt = 2,
    }

    /// <summary>
    /// Values are single bits so status flags can be tested with a bitwise AND.
    /// </summary>
    public enum SaraStatusBit : uint
    {
        SyncClkDcm = 1,
        ClkFpgaDcm = 2,
        SysLocked = 4,
    }

    public enum SrxAdId : uint
    {
        Adc1 = 1,
        Adc2 = 2,
    }

    /// <summary>
    /// Zero selects Luminance.
    /// </summary>
    public enum TargetAmplitudeMode : uint
    {
        Luminance = 0,
        PeakAmplitude = 1,
    }
}
