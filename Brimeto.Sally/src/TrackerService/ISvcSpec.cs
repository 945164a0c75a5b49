using System.ComponentModel;

namespace Brimeto.Sally.TrackerService
{
    /// <summary>
    /// Defines the cropping and binning of the cam sensor
    /// </summary>
    [Description("Defines the cropping and binning of the cam sensor")]
    public enum FrameSize : uint
    {
        /// <summary>
        /// The frame sizes are numbered implicitly from 1 onward. For example, Fs_188X120 is 3 and
        /// Reduced is 7. Inserting a member shifts every later code.
        /// </summary>
        Fs_752X480 = 1,
        Fs_376X240,
        Fs_188X120,
        Binning2X2,
        Binnig4X4,
        Binning2X2_188X120,
        Reduced
    }

    /// <summary>
    /// None takes 1, not 0, and the others follow from it, so Vertical is 2, Horizontal is 3 and
    /// HorizontalVertical is 4. A value of 0 matches no member.
    /// </summary>
    public enum Mirror : uint
    {
        None = 1,
        Vertical,
        Horizontal,
        HorizontalVertical
    }

    /// <summary>
    /// Specify the different threshold types.
    /// </summary>
    [Description("Specify the different threshold types.")]
    public enum ThresholdType : uint
    {
        /// <summary>
        /// Threshold is fixed at "Level".
        /// </summary>
        [Description("Threshold is fixed at \"Level\".")]
        Fixed = 1,
        /// <summary>
        /// Threshold is set to the off image max + "Level".
        /// </summary>
        [Description("Threshold is set to the off image max + \"Level\".")]
        AboveMax,
        /// <summary>
        /// int maxGv = max_off – min_off; 
        /// </summary>
        [Description("int maxGv = max_off – min_off;")]
        MaxGv,
        /// <summary>
        /// Running in standardmode but with fixed threshold
        /// </summary>
        [Description("Running in standardmode but with fixed threshold")]
        FixedThresholdStandardMode
    }

    /// <summary>
    /// Frameinjection type defines what the tracker does with the frame injected
    /// </summary>
    [Description("Frameinjection type defines what the tracker does with the frame injected")]
    public enum FrameInjectionType : uint
    {
        /// <summary>
        /// The frameinjection is used in order to control reflex rejection
        /// </summary>
        [Description("The frameinjection is used in order to control reflex rejection")]
        FalseTargetSupression = 1,
        /// <summary>
        /// The frameinjection will be done into the On frame
        /// </summary>
        [Description("The frameinjection will be done into the On frame")]
        VirtualTargetOnFrame,
        /// <summary>
        /// The frameinjection will be done into the Off frame
        /// </summary>
        [Description("The frameinjection will be done into the Off frame")]
        VirtualTargetOffFrame
    }

    /// <summary>
    /// For test purposes different frame types can be selected
    /// </summary>
    [Description("For test purposes different frame types can be selected")]
    public enum RequestFrameType : uint
    {
        /// <summary>
        /// Get the next frame with tracker laser off.
        /// </summary>
        [Description("Get the next frame with tracker laser off.")]
        Off,
        /// <summary>
        /// Get the next frame with tracker laser on.
        /// </summary>
        [Description("Get the next frame with tracker laser on.")]
        On,
        /// <summary>
        /// Get the next frame difference.
        /// </summary>
        [Description("Get the next frame difference.")]
        Difference,// aka fraem.
        /// <summary>
        /// Get the next on and off frame.
        /// </summary>
        [Description("Get the next on and off frame.")]
        OffAndOn,
        /// <summary>
        /// Get the next off, on and diff frame.
        /// </summary>
        [Description("Get the next off, on and diff frame.")]
        OffAndOnAndDifference,
        /// <summary>
        /// Generates a single test frame, simulate off.
        /// </summary>
        [Description("Generates a single test frame, simulate off.")]
        OffTest,
        /// <summary>
        /// Generates a double test frame, simulate on and off.
        /// </summary>
        [Description("Generates a double test frame, simulate on and off.")]
        OffandOnTest,
        /// <summary>
        /// Generates a triple test frame, simulate off, on and diff.
        /// </summary>
        [Description("Generates a triple test frame, simulate off, on and diff.")]
        OffAndOnAndDifferenceTest,
        /// <summary>
        /// Components is 8 and Centroids is 9. These take the same names as ResponseFrameType but
        /// different numbers, so a value cannot be cast directly between the two enums.
        /// </summary>
        Components,
        Centroids
    }

    /// <summary>
    /// The values start at 1, so Off is 1, Max is 2, Dynamic is 3 and Mec is 4.
    /// </summary>
    public enum ExposureControl : uint
    {
        Off = 1,
        Max,
        Dynamic,
        Mec
    }

    /// <summary>
    /// Where to run the stepper motor
    /// </summary>
    [Description("Where to run the stepper motor")]
    public enum StepperMotorTarget : uint
    {
        /// <summary>
        /// Run the motor the specified number of steps.
        /// </summary>
        [Description("Run the motor the specified number of steps.")]
        StepperCount,
        /// <summary>
        /// Make a reset, run into motor plate.
        /// </summary>
        [Description("Make a reset, run into motor plate.")]
        Reset,
        /// <summary>
        /// The tracker on position.
        /// </summary>
        [Description("The tracker on position.")]
        TrackerOn,
        /// <summary>
        /// The tracker on position.
        /// </summary>
        [Description("The tracker on position.")]
        TrackerOff
    }

    /// <summary>
    /// The operating mode of the tracker
    /// </summary>
    [Description("The operating mode of the tracker")]
    public enum TrackerMode : uint
    {
        /// <summary>
        /// Tracker frames continous
        /// </summary>
        Tracker = 1,
        /// <summary>
        /// Single frame and then off
        /// </summary>
        OneShot
    }

    /// <summary>
    /// The values are implicit, starting from Standard = 0.
    /// </summary>
    public enum TrackerOperatingMode : uint
    {
        /// <summary>
        /// This sets the tracker to the standard operating mode, not changeable by user.
        /// </summary>
        [Description("This sets the tracker to the standard operating mode, not changeable by user.")]
        Standard = 0,
        /// <summary>
        /// This allows the mode to be set directly by user.
        /// </summary>
        [Description("This allows the mode to be set directly by user.")]
        Custom,
        /// <summary>
        /// This mode sets the camera to emit a gray shade test image.
        /// </summary>
        [Description("This mode sets the camera to emit a gray shade test image.")]
        TestImageShade,
        /// <summary>
        /// This mode sets the camera to emit a gray flat test image.
        /// </summary>
        [Description("This mode sets the camera to emit a gray flat test image.")]
        TestImageFlat
    }

    /// <summary>
    /// The values run from 0 to 4. Off, On and Difference have the same numbers as in
    /// RequestFrameType, but Components is 3 here and 8 there.
    /// </summary>
    public enum ResponseFrameType : uint
    {
        /// <summary>
        /// The next incoming frame is a laser off frame.
        /// </summary>
        [Description("The next incoming frame is a laser off frame.")]
        Off,
        /// <summary>
        /// The next incoming frame is a laser on frame.
        /// </summary>
        [Description("The next incoming frame is a laser on frame.")]
        On,
        /// <summary>
        /// The next incoming frame is a difference frame.
        /// </summary>
        [Description("The next incoming frame is a difference frame.")]
        Difference,
        /// <summary>
        /// The components from the diff calculations.
        /// </summary>
        [Description("The components from the diff calculations.")]
        Components,
        /// <summary>
        /// The Centroids in graphical form.
        /// </summary>
        [Description("The Centroids in graphical form.")]
        Centroids
    }

    /// <summary>
    /// Tell tracker how target list is to be sorted
    /// </summary>
    [Description("Tell tracker how target list is to be sorted")]
    public enum RankOrder : uint
    {
        /// <summary>
        /// The values start at 1, so a value of 0 selects no ordering.
        /// </summary>
        CloseToTheCenter = 1,
        OrderedByQuantity,
        OrderedByLuminance
    }

    public enum EventId : byte
    {
        /// <summary>
        /// An event sent on each frame.
        /// </summary>
        EventFrameHeader = 0x01,
        /// <summary>
        /// A frame event that is only sent if there are blocks present in the frame, error frames.
        /// </summary>
        EventFrameBlocks,
        /// <summary>
        /// A exposure event.
        /// </summary>
        ExposureControl,
        /// <summary>
        /// The measure event, includes target css/line data for take photo and measure.
        /// </summary>
        Measure,
        /// <summary>
        /// Target takes the implicit value 5, and the codes continue up to FlipArmDirectionFound at
        /// 11. New events can only be appended at the end without changing the existing codes.
        /// </summary>
        Target,
        BoardDataEvent,
        TransmitterStatus,
        StepperMotorDone,
        FrameTripletStatistics,
        LaserError,
        FlipArmDirectionFound,
    }

    /// <summary>
    /// The values are implicit from StartTracker = 0x01, so SetFlipArmParameters is 31. Insertions
    /// must go at the end to keep the existing codes.
    /// </summary>
    public enum FunctionId : byte
    {
        StartTracker = 0x01,
        StopTracker,
        TransmitFrame,
        SetDigitalPotentiometer,
        GetDigitalPotentiometer,
        SetMode,
        GetMode,
        SetMaxResolution,
        StartExposureEvent,
        StopExposureEvent,
        StartTargetEvent,
        StopTargetEvent,
        StartTargetOnUartEvent,
        StopTargetOnUartEvent,
        StartMeasureEvent,
        StopMeasureEvent,
        SetBoardDataEventRate,
        StepperMotorStart,
        StepperMotorStop,
        StartTransmitter,
        StopTransmitter,
        StepperMotorOff,
        StepperMotorSensors,
        TestSdram,
        SetCameraMode,
        SetTargetControl,
        GetFlipArmDirection,
        InjectFrame,
        SetFovOffset,
        SetCameraModeEx,
        SetFlipArmParameters
    }

    /// <summary>
    /// A list of the digital pots of the CTC.
    /// </summary>
    [Description("A list of the digital pots of the CTC.")]
    public enum DigitalPotentiometer : uint
    {
        /// <summary>
        /// The power controlling pot.
        /// </summary>
        [Description("The power controlling pot.")]
        Power = 0x00,
        /// <summary>
        /// The safety pot.
        /// </summary>
        [Description("The safety pot.")]
        Safety = 0x01
    }

    /// <summary>
    /// The values are implicit from 0. Tolint and Toldec are read only, so they are meant to be
    /// used only with the Get function.
    /// </summary>
    public enum DigitalPotentiometerProperty : uint
    {
        /// <summary>
        /// Rdac, the viper position, RW.
        /// </summary>
        [Description("Rdac, the viper position, RW.")]
        Rdac,
        /// <summary>
        /// EEProm, the non volatile rdac value, RW.
        /// </summary>
        [Description("EEProm, the non volatile rdac value, RW.")]
        Eeprom,
        /// <summary>
        /// The integer portion of the tolerance, Read only.
        /// </summary>
        [Description("The integer portion of the tolerance, Read only.")]
        Tolint,
        /// <summary>
        /// The decimal portion of the tolerance, Read only.
        /// </summary>
        [Description("The decimal portion of the tolerance, Read only.")]
        Toldec,
    }

    /// <summary>
    /// The values are explicit, from 1 to 6. The Sad variants are not in numeric order, so CalcSad6
    /// is 5.
    /// </summary>
    public enum Method : uint
    {
        CalcOff = 1,
        CalcDiff = 2,
        CalcSad4 = 3,
        CalcSad8 = 4,
        CalcSad6 = 5,
        CalcTrck = 6
    }
}
