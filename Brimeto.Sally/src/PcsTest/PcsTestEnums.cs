/*
 * Defines argument and result codes for Pcs test functions: DAC and ADC selection, power-control
 * pins and modules, variable identifiers, accelerometer and motor ADC settings, temperature
 * sensors and scan-servo phases. For the ADC settings, the descriptions name the control-register
 * bits each choice selects, and the enum value does not always equal that bit pattern.
 */
using System.ComponentModel;
using Brimeto.Types;

namespace Brimeto.Sally.PcsTest
{
    /// <summary>
    /// Values run sequentially from 1 to 12 and are not bit flags. All_1_8 is 11, whereas OR-ing
    /// Out1 to Out8 would give 15, so selecting a group needs its own member.
    /// </summary>
    public enum DacOutport : uint
    {
        Out1 = 1,
        Out2 = 2,
        Out3 = 3,
        Out4 = 4,
        Out5 = 5,
        Out6 = 6,
        Out7 = 7,
        Out8 = 8,
        OutA = 9,
        OutB = 10,
        All_1_8 = 11,
        All_A_B = 12
    }
    
    public enum AdcSel : uint
    {
        [Description("Ad997 on X35.")]
        OnX35BoardAdc = 0,
        PMic = 1,
        ExtAdc1 = 2,
        ExtAdc2 = 3
    }

    /// <summary>
    /// No member is 0, so default(DacState) holds 0, a value with no name here.
    /// </summary>
    public enum DacState : uint
    {
        TriState = 1,
        WeakPulldown = 2,
        StongPulldown = 3,
        Active = 4
    }

    public enum I2cChannel : uint
    {
        OnBoard = 0,
        External1 = 1,
        External2 = 2,
    }


    /// <summary>
    /// Pin identifiers are consecutive from 0 to 26, so they are indices, not masks. OR-ing two
    /// pins yields another pin's number: EnDigPwr | ClrOc_Bar = 3, which is En5V0.
    /// </summary>
    public enum PwrCtrlPin : uint
    {
        Reset_Bar = 0,
        EnDigPwr = 1,
        ClrOc_Bar = 2,
        En5V0 = 3,
        EnAccPwr = 4,
        Pdwn_Bar = 5,
        EnSmsbV = 6,
        EnSmsbH = 7,
        FpgaClear = 8,
        CfgDly_Bar = 9,
        PcsRst_Bar = 10,
        Done = 11,
        EnMtrH = 12,
        EnMtrV = 13,
        EnMOutH = 14,
        EnMOutV = 15,
        EnTestSig = 16,
        SelTestB = 17,
        Awake = 18,
        Ocur_Bar = 19,
        En3V3a = 20,
        JtagSel = 21,
        JtagInt_Bar = 22,
        AlBusy_Bar = 23,
        IrqTemp_Bar = 24,
        ConvSt_Bar = 25,
        LregErr_Bar = 26
    };

    /// <summary>
    /// Each member from Pow3V3 to PowMotor owns one bit, so modules combine with OR: Pow3V3 |
    /// Pow5V0 | PowFpga = 41. PowAll is 0xFFFF, covering those eight bits and eight more above
    /// them, and PowNone is the empty set.
    /// </summary>
    [Description("Used in two ways by PowerUp - as req argument and as resp status.")]
    public enum PowerModule : uint
    {
        [Description("No modules.")]
        PowNone = 0,
        [Description("Power on/off 3.3V for PCS board.")]
        Pow3V3 = 1,
        [Description("Digital power on/off for PCS board.")]
        PowDigital = 2,
        [Description("Power on/off for motor Op Amps!?")]
        PowUmtrOpa = 4,
        [Description("Power on/off 5V for PCS board.")]
        Pow5V0 = 8,
        [Description("Power on/off for accelerometers.")]
        PowAcc = 16,
        [Description("Power on/off for FPGA.")]
        PowFpga = 32,
        [Description("Power on/off for SMSB.")]
        PowSmsb = 64,
        [Description("Power on/off for motors (short circuit off/on, dc/dc on/off).")]
        PowMotor = 128,
        [Description("Power on/off all modules")]
        PowAll = 65535
    };

    /// <summary>
    /// Identifiers 0 to 15 each name one variable. Each commutation angle has a companion Set entry
    /// one value below it, e.g. HorCommutationAngleSet 7 and HorCommutationAngle 8.
    /// </summary>
    public enum Variable : uint
    {
        PcsMounted = 0,
        SmsbhMounted = 1,
        SmsbvMounted = 2,
        Acc1Mounted = 3,
        Acc2Mounted = 4,
        HorFilterType = 5,
        VertFilterType = 6,
        HorCommutationAngleSet = 7,
        HorCommutationAngle = 8,
        VertCommutationAngleSet = 9,
        VertCommutationAngle = 10,
        HorMotorRotDir = 11,
        VertMotorRotDir = 12,
        SimulatedInterruptOn = 13,
        HorRefAngle = 14,
        VertRefAngle = 15,
    };

    /// <summary>
    /// Each size value equals its described three-bit pattern, e.g. Size11 = 4 is 100. The pattern
    /// 000 belongs only to SizeNone.
    /// </summary>
    [Description("Handles odd sample Sizes. Bit 19 = 1 in control register to FPGA. Sets diffrent values in AMODE, bit 22:20.")]
    public enum AadOddSampleSize : uint
    {
        [Description("No Oodd size will be used. Se even sizes.")]
        SizeNone = 0,
        [Description("Bit 22:20 = 001")]
        Size1 = 1,
        [Description("Bit 22:20 = 010")]
        Size3 = 2,
        [Description("Bit 22:20 = 011")]
        Size7 = 3,
        [Description("Bit 22:20 = 100")]
        Size11 = 4,
        [Description("Bit 22:20 = 101")]
        Size15 = 5,
        [Description("Bit 22:20 = 110")]
        Size23 = 6,
        [Description("Bit 22:20 = 111")]
        Size31 = 7,
    }

    /// <summary>
    /// Unlike the odd sizes, each value here is one above its described pattern, e.g. Size8 = 4 is
    /// described as 011. Size32 = 8 needs four bits, so a value cannot go into bits 22:20
    /// unchanged.
    /// </summary>
    [Description("Handles even sample Sizes. AOD, bit 19 = 0 in control register to FPGA. Sets diffrent values in AMODE, bit 22:20.")]
    public enum AadEvenSampleSize : uint
    {
        [Description("No even size will be used. Se odd sizes.")]
        SizeNone = 0,
        [Description("Bit 22:20 = 000")]
        Size1 = 1,
        [Description("Bit 22:20 = 001")]
        Size2 = 2,
        [Description("Bit 22:20 = 010")]
        Size4 = 3,
        [Description("Bit 22:20 = 011")]
        Size8 = 4,
        [Description("Bit 22:20 = 100")]
        Size12 = 5,
        [Description("Bit 22:20 = 101")]
        Size16 = 6,
        [Description("Bit 22:20 = 110")]
        Size24 = 7,
        [Description("Bit 22:20 = 111")]
        Size32 = 8,
    }

    /// <summary>
    /// Both values are one above the bit 18 setting they describe, and no member is 0, so the
    /// default value names no source.
    /// </summary>
    [Description("Use to set the source for SDATA. ASRC,  bit 18 in control register to FPGA")]
    public enum AadSource : uint
    {
        [Description("Bit 18 = 0")]
        Debug = 1,
        [Description("Use an external ADC. Bit 18 = 1.")]
        External = 2,
    }

    /// <summary>
    /// Values 1 to 4 are one above the two-bit patterns 00 to 11 in the descriptions, e.g.
    /// SampleRate64 = 3 is 10. The value 0 names no rate.
    /// </summary>
    [Description("Sample rate for accelerometer (kSa/s). ARATE, bit 16:17 in control register for FPGA.")]
    public enum AadSampleRate : uint
    {
        [Description("Bit 17:16 = 00")]
        SampleRate32 = 1,
        [Description("Bit 17:16 = 01")]
        SampleRate48 = 2,
        [Description("Bit 17:16 = 10")]
        SampleRate64 = 3,
        [Description("Bit 17:16 = 11")]
        SampleRate96 = 4,
    }


    /// <summary>
    /// Stored as ushort, the identifiers run from 2 to 5, so 0 and 1 name no sensor.
    /// </summary>
    public enum TempSensorId : ushort
    {
        [Description("Pcs IC19 Temerature.")]
        Ic19 = 2,
        [Description("Pcs IC48 Temerature.")]
        Ic48 = 3,
        [Description("Temerature on horizontal SMSB board.")]
        SmsbHor = 4,
        [Description("Temerature on vertical SMSB board.")]
        SmsbVert = 5
    }

    #region ScanServo runtime statistics
    /// <summary>
    /// None = 0 marks no phase. Values 1 to 7 follow the order in which the descriptions place the
    /// steps of a scan, from the initial position to the stop.
    /// </summary>
    public enum ScanServoDataType : uint
    {
        None = 0,        

        [Description("Motor position since before.")]
        InitialPosition = 1,

        [Description("Movement for orthogonal axis to fix scan position.")]
        OrthoSetupMove = 2,

        [Description("Move to correct positon for ramp up before scan.")]
        MoveToStandby = 3,

        [Description("Movement up to scan speed.")]
        MoveToSpeed = 4,

        [Description("Stabilizing movement at correct speed til scan start position.")]
        MoveAdjustement = 5,    

        [Description("Scan movement between wanted angles.")]
        MoveForScan = 6,

        [Description("Stop movement after scan.")]
        ScanStop = 7
    }
    #endregion
    #region type for motor
    /// <summary>
    /// From here on, each motor ADC enum value equals the bit pattern in its description, e.g.
    /// MadSampleRate.SampleRate192 = 3 is 011, so 0 is always a named member.
    /// </summary>
    [Description("Running mode for motor ADC.")]
    public enum MadRunMode : uint
    {
        [Description("Bit 15 = 0")]
        CcdSynced = 0,
        [Description("Bit 15 = 1. Only for test purposes.")]
        FreeRun = 1
    }

    /// <summary>
    /// Each rate is double the one two steps earlier, e.g. 64, 128, 256 and 512 at values 0, 2, 4
    /// and 6.
    /// </summary>
    [Description("Sample rate for Motor ADC.")]
    public enum MadSampleRate : uint
    {
        [Description("Bit 22:20 = 000")]
        SampleRate64 = 0,
        [Description("Bit 22:20 = 001")]
        SampleRate96 = 1,
        [Description("Bit 22:20 = 010")]
        SampleRate128 = 2,
        [Description("Bit 22:20 = 011")]
        SampleRate192 = 3,
        [Description("Bit 22:20 = 100")]
        SampleRate256 = 4,
        [Description("Bit 22:20 = 101")]
        SampleRate384 = 5,
        [Description("Bit 22:20 = 110")]
        SampleRate512 = 6,
        [Description("Bit 22:20 = 111")]
        SampleRate768 = 7,
    }

    /// <summary>
    /// A sample size N is stored as N minus 1, e.g. SampleSize5 = 4, so all eight sizes fit in
    /// values 0 to 7.
    /// </summary>
    [Description("SampleSize for Motor ADC.")]
    public enum MadSampleSize : uint
    {
        [Description("Bit 19:16 = 000")]
        SampleSize1 = 0,
        [Description("Bit 19:16 = 001")]
        SampleSize2 = 1,
        [Description("Bit 19:16 = 010")]
        SampleSize3 = 2,
        [Description("Bit 19:16 = 011")]
        SampleSize4 = 3,
        [Description("Bit 19:16 = 100")]
        SampleSize5 = 4,
        [Description("Bit 19:16 = 101")]
        SampleSize6 = 5,
        [Description("Bit 19:16 = 110")]
        SampleSize7 = 6,
        [Description("Bit 19:16 = 111")]
        SampleSize8 = 7,
    }

    [Description("Swap R/S phase current")]
    public enum MadSwap : uint
    {
        [Description("Bit 11 = 0")]
        NoSwap = 0,
        [Description("Bit 11 = 1")]
        Swap = 1,
    }

    [Description("Select source for incoming data.")]
    public enum MadSource : uint
    {
        [Description("Bit 14 = 0, Test mode")]
        Debug = 0,
        [Description("Bit 14 = 1. From ADC.")]
        External = 1,
    }
    
    [Description("Enables automatic scaling of the value to the number of samples in the sum.")]
    public enum MadScale : uint
    {
        [Description("Bit 12 = 0. Disables auto scaling.")]
        NoScale = 0,
        [Description("Bit 12 = 1. Enables auto scaling.")]
        AutoScale = 1,
    }

    public enum MadBurstMode : uint
    {
        [Description("Bit 13 = 0.")]
        BurstDisable = 0,
        [Description("Bit 13 = 1.")]
        BurstEnable = 1
    }
    #endregion type for motor
}
