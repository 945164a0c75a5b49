using System.ComponentModel;

namespace Brimeto.Sally.Tracker
{
    /// <summary>
    /// Only StartMeasure has an explicit value. The members that follow are numbered implicitly
    /// 0x02 through 0x08 in declaration order, so reordering the members or inserting one changes
    /// the wire codes.
    /// </summary>
    public enum FunctionId : byte
    {
        /// <summary>
        /// Start tracker to do a measurement cycle.
        /// </summary>
        StartMeasure = 0x01,
        /// <summary>
        /// Sets the target mode.
        /// </summary>
        SetTargetMode,
        /// <summary>
        /// Starts the tracker by iits self.
        /// </summary>
        StartTracker,
        /// <summary>
        /// Stops the tracker by iits self.
        /// </summary>
        StopTracker,
        /// <summary>
        /// Stops a measurement
        /// </summary>
        StopMeasure,
        /// <summary>
        /// Sets False Target Rejection strategy
        /// </summary>
        SetFalseTargetRejection,
        /// <summary>
        /// Sets the method to calculate Center Of Gravity
        /// </summary>
        SetCenterOfGravityMethod,
        /// <summary>
        /// Sets the method to increase dynamic range
        /// </summary>
        SetShutterStrategy
    }

    /// <summary>
    /// This is the tracker event code. The TrackerService event enum also has a LaserError member,
    /// but there it carries a different value.
    /// </summary>
    public enum EventId : byte
    {
        /// <summary>
        /// There is something wrong with the laser
        /// </summary>
        LaserError = 0x01
    }

    /// <summary>
    /// Tracker mode (in this interface only Normal mode is supplied)
    /// </summary>
    [Description("Tracker mode (in this interface only Normal mode is supplied)")]
    public enum TMode : uint   // Reply to ASCII cmd 'tm'
    {
        /// <summary>
        /// Normal is the only mode defined here, and its value is 0.
        /// </summary>
        Normal  = 0
    }

    /// <summary>
    /// A bitmap for tracker trace.
    /// </summary>
    /// <seealso cref="CoreCommon::TraceChannel_TrackerTrace" />
    [Description("A bitmap for tracker trace.")]
    public enum TrackerTraceBits : uint
    {
        /// <summary>
        /// The tracker module
        /// </summary>
        Tracker = 0x01,
        /// <summary>
        /// The target processor
        /// </summary>
        [Description("The target processor")]
        TargetProcessor = 0x02,
        /// <summary>
        /// The frame processor
        /// </summary>
        [Description("The frame processor")]
        FrameProcessor = 0x04,
        /// <summary>
        /// The RxTx Module
        /// </summary>
        [Description("The RxTx Module")]
        RxTx = 0x08,
        /// <summary>
        /// The reflex detector.
        /// </summary>
        ReflexDetector = 0x10,

    }

    /// <summary>
    /// Selector for center of gravity calculation
    /// </summary>
    [Description("Selector for center of gravity calculation")]
    public enum CogMethod : uint
    {
        /// <summary>
        /// Center of gravity calculation only takes into account the pixel locations not their luminance
        /// </summary>
        [Description("Center of gravity calculation only takes into account the pixel locations not their luminance")]
        Plain = 1,
        /// <summary>
        /// As above but with more debug info
        /// </summary>
        [Description("As above but with more debug info")]
        PlainDbg,
        /// <summary>
        /// Center of gravity calculation only takes into account both the pixel locations and their luminance
        /// </summary>
        [Description("Center of gravity calculation only takes into account both the pixel locations and their luminance")]
        Weighted,
        /// <summary>
        /// As above but with more debug info
        /// </summary>
        [Description("As above but with more debug info")]
        WeightedDbg,
    };

    /// <summary>
    /// Increase the dynamic range of the sensor by regulating the exposure time (shutter)
    /// </summary>
    [Description("Increase the dynamic range of the sensor by regulating the exposure time (shutter)")]
    public enum ShutterStrategy : byte
    {
        /// <summary>
        /// The shutterregulation is controlled by the difference between highest an lowest luminance value in the off frame
        /// </summary>
        [Description("The shutterregulation is controlled by the difference between highest an lowest luminance value in the off frame")]
        DynMinMaxLumiDiff = 1,
        /// <summary>
        /// The minimum luminance value in the off frame controls the shutter. This is the defult
        /// </summary>
        [Description("The minimum luminance value in the off frame controls the shutter. This is the defult")]
        DynMinLumiValue,
        /// <summary>
        /// No shutter regulation at all.Use fixed value
        /// </summary>
        [Description("No shutter regulation at all.Use fixed value")]
        StatFixed
    }

    /// <summary>
    /// Select which target mode tracker should use
    /// </summary>
    [Description("Select which target mode tracker should use")]
    public enum TargetMode : byte
    {
        /// <summary>
        /// Direct reflex
        /// </summary>
        [Description("Direct reflex")]
        Dr = 0,
        /// <summary>
        /// Prisma
        /// </summary>
        [Description("Prisma")]
        Prisma = 1
    }
}
