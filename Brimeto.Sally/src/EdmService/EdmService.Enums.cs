namespace Brimeto.Sally.EdmService {
    using System;
    using System.ComponentModel;

    /// <summary>
    /// Power state for FAT board
    /// </summary>
    [Description("Power state for FAT board")]
    public enum FatPowerState : uint {
        /// <summary>
        /// Power states go up from 1 (off), and there is no zero member.
        /// </summary>
        [Description("All power on FAT board is off.")]
        Off = 1, ///< All power on FAT board is off.
        [Description("All i2c cicuites are possible access.")]
        I2c = 2, ///< All i2c cicuites are possible access.
        [Description("The TEC-circuit is regulation the temperatur on seed laser.")]
        Tec = 3, ///< The TEC-circuit is regulation the temperatur on seed laser.
        [Description("Seed laser is powered and will deliver pulses if laser trig signals are received.")]
        SeedLaser = 4, ///< Seed laser is powered and will deliver pulses if laser trig signals are received.
        /// <summary>
        /// HeatingPumps cannot be requested; the board passes through it and then moves to
        /// SeedLaser.
        /// </summary>
        [Description("Not possible to set this state. FAT power control stay in this stay until pumps are heated to a")]
        HeatingPumps = 5, ///< Not possible to set this state. FAT power control stay in this stay until pumps are heated to a\nwanted temperature. Power state has then change to SeedLaser.
        /// <summary>
        /// Requesting the pump states keeps the board in SeedLaser until laser trigger signals
        /// arrive.
        /// </summary>
        [Description("The preamplifier pump laser is power up.\nOBS: FAT board will stay in SeedLaser power state unitl laser trig signals are received.")]
        PreAmplifier = 6, ///< The preamplifier pump laser is power up.\nOBS: FAT board will stay in SeedLaser power state unitl laser trig signals are received.
        [Description("The boostamplifier pump laser is power up.\nOBS: FAT board will stay in SeedLaser power state unitl laser trig signals are received.")]
        BoostAmplifier = 7, ///< The boostamplifier pump laser is power up.\nOBS: FAT board will stay in SeedLaser power state unitl laser trig signals are received.
    }
    /// <summary>
    /// In amplitude mode the wedge aims near 65% of maximum, about 665 on the 1023 ADC scale.
    /// ManualControlled ignores amplitude and holds the GwPositionSet position.
    /// </summary>
    public enum GwMode : uint {
        /// <summary>
        /// When a measurement is started the grey wedge control process is feeded with target amplitude. The grey wedge try to keep the
        /// target amplitude at a suitable level, approximate 65% of max. If the measure process has reason to belive the reeciver path is
        /// saturated it feed the grey wedge control process with maximal target amplitude to force the grey wedge to close and 
        /// stabilize the situation.
        /// </summary>
        [Description("When a measurement is started the grey wedge control process is feeded with target amplitude. The grey wedge try to keep the\ntarget amplitude at a suitable level, approximate 65% of max. If the measure process has reason to belive the reeciver path is\nsaturated it feed the grey wedge control process with maximal target amplitude to force the grey wedge to close and \nstabilize the situation.")]
        AmplitudeControlled = 1, ///< GW is in amplitude control
        /// <summary>
        /// In this mode the grey wedge control process ignore any recived target amplitude any keep the grey wedge in the position given
        /// by the request EdmService::GwPositionSet.
        /// </summary>
        [Description("In this mode the grey wedge control process ignore any recived target amplitude any keep the grey wedge in the position given\nby the request EdmService::GwPositionSet.")]
        ManualControlled = 2, ///< GW has been manually positioned
    }
    /// <summary>
    /// Before runnig FIR filtering and pulse detection Dafne can average raw ADC samples in the range 1-64 average values.
    /// 1 averages gives no average.
    /// </summary>
    [Description("Before runnig FIR filtering and pulse detection Dafne can average raw ADC samples in the range 1-64 average values.")]
    public enum DafneAverageLevel : uint {
        /// <summary>
        /// The member value is the power of two of the averaged count, so the count is 2 to the
        /// value: 0 gives 1 (no averaging) and 6 gives 64.
        /// </summary>
        Average_1Pulse = 0, ///< No extra averaging
        Average_2Pulse = 1, ///< Average the samples from the A/D-converter 2 values at the time.
        Average_4Pulse = 2, ///< Average the samples from the A/D-converter 4 values at the time.
        Average_8Pulse = 3, ///< Average the samples from the A/D-converter 8 values at the time.
        Average_16Pulse = 4, ///< Average the samples from the A/D-converter 16 values at the time.
        Average_32Pulse = 5, ///< Average the samples from the A/D-converter 32 values at the time.
        Average_64Pulse = 6, ///< Average the samples from the A/D-converter 64 values at the time.
    }
    /// <summary>
    /// Events defined for the EDM service module.
    /// </summary>
    public enum EventId : byte {
        /// <summary>
        /// Event numbers match the Set function codes that trigger them (4, 6 and 8, and 10 for
        /// CollectSamples); the other events fill the gaps.
        /// </summary>
        SrxPowerStateReached = 4, ///< SRX power state reached
        RfePowerStateReached = 6, ///< RFE power state reached
        FatPowerStateReached = 8, ///< FAT power state reached
        SampleData = 10, ///< Sample data
        SampleDataTimeShifted = 1, ///< Time shifted sample data
        RefCgAveraged = 2, ///< Averaged reference cg-values
        RefCgSingleShoots = 3, ///< Single shot reference cg-values
        DafneTestPatternResult = 5, ///< Result of the Dafne test pattern
    }
    /// <summary>
    /// Function ID (must be kept in sync with the same enum in EdmService_Private.h)
    /// </summary>
    public enum FunctionId : byte {
        /// <summary>
        /// The summary requires this list to stay in step with the private header's enum, so any
        /// renumbering must be made in both places.
        /// </summary>
        GwMaxClosedPositionGet = 1, ///< Get the maximal closed grey wedge position.
        GwForceMaxClosed = 2, ///< Force maximal close grey wedge position.
        GwForceMaxOpen = 3, ///< Force maximal open grey wedge position. Exclusiv used in a RD task itself.
        SrxPowerStateSet = 4, ///< Set SRX power state
        SrxPowerStateGet = 5, ///< Get SRX power state
        RfePowerStateSet = 6, ///< Set RFE power state
        RfePowerStateGet = 7, ///< Get RFE power state
        FatPowerStateSet = 8, ///< Set FAT power state
        FatPowerStateGet = 9, ///< Get FAT power state
        /// <summary>
        /// 4096 samples hold 340 pulses, or 10 laser shots, so each shot is 34 pulses, about 409.6
        /// samples; at 0.34 ms per shot the series spans about 3.4 ms.
        /// </summary>
        CollectSamples = 10, ///< Collect one series with 4096 10 bit ADC samples. One serie of 4096 samples is equil to the fixed amount of 340 pulses or 10 laser shots. The SRX-card is shooted from starts with a shooting rate of 0.34ms.
        FatPrePumpPowerSet = 11, ///< Set automatic control of FAT pre

        FatBoostPumpPowerSet = 12, ///< Set automatic control of FAT boost
        GwPositionSet = 13, ///< Move the grey wedge closer or further away to/from the fat-board
        GwPositionGet = 14, ///< Ask for the grey wedge position.
        GwManualModeSet = 15, ///< Set manual mode on grey wedge in case of sweep.
        FatPumpPowerGet = 16, ///< Get the fat pump laser diode gross current value. It will be roughly 60mA.
        RfeAtnVoltageGet = 17, ///< Request the RFE threshold value needed for laser and two ADC-monitoring.
        RfeEepromRead = 18, ///< Read the RFE EEPROM. NOT IMPLEMENTED
        SaraLoadTableCustomSize = 19, ///< Load SARA tables amplitude values
        SaraTableSizeSet = 20, ///< Set SARA attenuation table size.
        SaraModeSet = 21, ///< Switch between
        SaraDacEnableSet = 22, ///< Switch between
        SaraDacTriggOffsetSet = 23, ///< Switch between

        /// <summary>
        /// Defaults are Start=2100 and End=3800 for target, and End=4030 for fine; End should not
        /// go above 4030 in standard operation.
        /// </summary>
        SaraFixStartEndSet = 24, ///< Switch between\\n The Dac will use defined values as Start and End until this function is given again to set back defaultvalues.\\n Default value for target: Start=2100, End=3800\\n Default amplitude value for fine=Start=2100, End=4030. OBS! Don't set higher End value that 4030 in standard operation.
        SaraNumberOfTablesSet = 25, ///< Switch between
        SaraSingleTableIndexSet = 26, ///< Switch between
        SetSaraToVaValues = 27, ///< Switch between

        FatImmediateChangeOutputPower = 28,

        /// <summary>
        /// Raising trig levels above the normal 3 DAC units cuts false pulses but can miss weak
        /// targets.
        /// </summary>
        DafneTargetPulseTrigLevelsSet = 29, ///< Request for setting trig levels for target pulses (up from normal 3 DAC units).
        DafneTargetPulseTrigLevelsGet = 30, ///< Request for trig levels for target pulses
        DafneTargetPulseTrigLevelsInRunMode = 31, ///< Request used for both BD and RD phase. Trig levels for pulses taken from variables in fpgaSetup.config and fpgaMeasure.config

        MeasureProcessSet = 32, ///< Start or stop the measure process running in a task at Dafne
        /// <summary>
        /// The set value may be overruled by the measure mode and is used only in Scanning mode and
        /// setup.
        /// </summary>
        DafneAverageLevelSet = 33, ///< Set number of raw ADC-samples to average before FIR filtering and pulse detection.\nDepending on measurement mode, the value may be overruled. This parameter is used only for the MeasureMode::Scanning mode and in SetUp.
        DafneAverageLevelGet = 34, ///< Get the number of raw ADC-samples already set to be averaged before FIR filtering and pulse detection.\nDepending on measurement mode, the value may be overruled. This parameter is used only for the MeasureMode::Scanning mode and in SetUp.
        SrxAdcSampleNoise  = 35,
        DafneSenderFireDelayRoll = 36, ///< Set fire laser start delay roll off for both measure modes Prism and DR (fastest laser  shot delay).\nThe roll is only of source delay differ from default value. Then will the cenral task noticed and set it's major time slice to
        SaraAtnTemperatureCompModeSet = 37, ///< Set temperature compensation mode on/off.
        SamplesTimeShifted = 38,

        StartMeasureRefCg = 39, ///< Start of measurements to collect reference cg-values
        DafneTestPatternStart = 40, ///< Start a test that verify that adding a test pattern at low level in Dafne and reading that out from X35 works.
        RfeApdTemperatureCompHoldSwitch = 41, ///< Stop or start the APD-temperature compensation in RFE.
        RfeEepromReadVer2          = 42, ///< Read the RFE EEPROM.

        // Needed for control case
        FwCalculatedCompensationsGet = 43, ///< Get all the calculated temperture compensations from EDM (when instru at normal).
        /// <summary>
        /// The Set is meant for when all TT are in park mode, and the Get for normal mode, so the
        /// two run in different instrument states.
        /// </summary>
        FwCalculatedCompensationsSet = 44, ///< Insert all other measured temperture compensations to EDM (when all TT in park mode).

        FpgaPulseNoiseLevelsGet = 45, ///< Get the Fpga noise and trig levels.
        FpgaPulseNoiseLevelsSet = 46, ///< Set the Fpga noise and trig levels.

        RfeDacGet = 47, ///< Get values from RFE APD bias D/A converter
        RfeDacSet = 48, ///< Set values for RFE APD bias D/A converter

        /// <summary>
        /// This is the highest assigned code, so a new function takes 50.
        /// </summary>
        LaserTrigDelaySet = 49, ///< Set PICMG trig delay latch on trig out
    }
}
