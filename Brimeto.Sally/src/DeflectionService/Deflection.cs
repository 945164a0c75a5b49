namespace Brimeto.Sally.DeflectionService {
    using System.ComponentModel;

    /// <summary>
    /// A basic set of commands to be executed for the CPLD.
    /// </summary>
    [Description("A set of commands to be executed for the CPLD.")]
    public enum CpldCommandType : uint {
        /// <summary>
        /// The first three commands apply only to the XC2C128 device type; Verify and BlankCheck
        /// are listed without that type.
        /// </summary>
        [Description("Verify that the CPLD is of type XC2C128")]
        VerifyDeviceIdxc2C128 = 1, ///< Verify that the CPLD is of type XC2C128
        [Description("Erase device if the CPLD is of type XC2C128")]
        EraseDeviceIdxc2C128 = 2, ///< Erase device if the CPLD is of type XC2C128
        [Description("Program device if the CPLD is of type XC2C128")]
        ProgramDeviceIdxc2C128 = 3, ///< Program device if the CPLD is of type XC2C128
        Verify = 4, ///< Verify Device with JEDEC file attached
        [Description("Check for empty device")]
        BlankCheck = 5, ///< Made erase and verify at the same time
    }
    /// <summary>
    /// Define the deflection module functions.
    /// </summary>
    public enum FunctionId : byte {
        /// <summary>
        /// These codes reuse numbers from the Deflection module's FunctionId with other meanings,
        /// so the two must never be mixed.
        /// </summary>
        SetStaticPosition = 1, ///< Move the deflection to an absolute static position
        SetStaticDataEventRate = 2, ///< Set rate to report index in static state
        SetBoardDataEventRate = 3, ///< Set the rate to report board from static state
        StartStatic = 4, ///< Set the service in static mode
        StartDynamic = 5, ///< Set the service in scanning mode
        SetDynamicDataEventRate = 6, ///< Set rate to report index from scanning mode
        ControlCpld = 7, ///< Control the CPLD device
        TestEncoders = 8, ///< Perform encoder tests
        SetCpldPin = 9, ///< Set the state of a CPLD pin
        PulseCpldPin = 10, ///< Pulse a CPLD pin low or high
        SetAngularTestEventRate = 11, ///< Activate reporting of angular test
        StopStatic = 12, ///< Go from static to idle.
        StopDynamic = 13, ///< Go from dynamic to idle.
        SampleAccelerometer = 14, ///< Sample the accelerometer
        StartTestStaticModel = 15, ///< Start testing the static model.
        StopTestStaticModel = 16, ///< Stop testing the static model.
    }
    /// <summary>
    /// Define CPLD output pins seen from the CDD
    /// </summary>
    public enum CpldPin : uint {
        /// <summary>
        /// The names ending in N and Cdrst are active-low resets, so setting such a pin low puts
        /// that part into reset.
        /// </summary>
        Cdrst = 0, ///< Active low reset signal for the CPLD
        DivRstN = 1, ///< Active low clock sysnch reset
        CpldRstN = 2, ///< Active low sync reset
        CalibReq = 3, ///< Sycn calibration, calib request
        CalibRdy = 4, ///< Sync calibration, calib ready
    }
    /// <summary>
    /// Define modes of operations in the dynamic state
    /// </summary>
    public enum DynamicControlType : uint {
        /// <summary>
        /// Only PhaseLockedAngle and AngularVelocity run closed loop; Voltage and AlternateVoltage
        /// apply voltage directly. For example, with a 10 V reference, AlternateVoltage swings
        /// between 8 and 12 V.
        /// </summary>
        [Description("Applies the specified voltage directly (open loop control).")]
        Voltage = 1, ///< Apply voltage
        [Description("Closed loop with the specified w.")]
        AngularVelocity = 2, ///< Apply angular velocity
        [Description("Closed loop (phase locked), with specified angle.")]
        PhaseLockedAngle = 3, ///< Apply phase locked angle
        [Description("Alternates the voltage +-20 % from reference.")]
        AlternateVoltage = 4, ///< Alternate the applied voltage
    }
    /// <summary>
    /// Define status of the encoder test
    /// </summary>
    public enum EncoderTestStatus : uint {
        /// <summary>
        /// The values follow the test steps in order, from reset through Finished at 7, so a higher
        /// value means further progress.
        /// </summary>
        [Description("The encoder test is not active.")]
        Off = 0, ///< Not active.
        [Description("The encoders are being reset")]
        Reset = 1, ///< Encoders are being reset
        [Description("Check the resistance of the windings.")]
        CheckWinding = 2, ///< Check the resistance of the windings.
        [Description("The motor is being aligned to the field.")]
        AlignToField = 3, ///< The motor is being aligned to the field.
        [Description("The motor is being rotated with field.")]
        RotateField = 4, ///< The motor is being rotated.
        [Description("Rotate in servo mode and sample the index marks.")]
        SampleIndexPoints = 5, ///< Rotate in servo mode and sample the index marks.
        [Description("Verify index / coarse overlap.")]
        VerifyOverlap = 6, ///< Verify index/coarse overlap.
        [Description("The field is removed and the motor stopped")]
        Finished = 7, ///< The field is removed and the motor stopped.
    }
    /// <summary>
    /// Define events sent from the defl
    /// </summary>
    public enum EventId : byte {
        /// <summary>
        /// The Enter*Service events (7 to 10) report which state the service has reached, one for
        /// each of static, dynamic, idle and position.
        /// </summary>
        StaticDataEvent = 1, ///< Static event data to issued only when needed by the controller or when monitoring
        BoardDataEvent = 2, ///< Board data sent when needed by the controller or when monitoring
        DynamicDataEvent = 3, ///< Dynamic (scanning) data sent when needed by the controller or when monitoring
        EncoderTest = 4, ///< Event to be issued during encoder test
        CpldPinChanged = 5, ///< Indicates that somebody changed a pin and that the FPGA needs to be updated
        AngularTestEvent = 6, ///< Event to be issued during angular test
        EnterStaticService = 7, ///< Event issued when deflection service reached static state
        EnterDynamicService = 8, ///< Event issued when deflection service reached dynamic state
        EnterIdleService = 9, ///< Event issued when deflection service reached idle state
        EnterPositionService = 10, ///< Event issued when deflection service reached position state
    }
}
