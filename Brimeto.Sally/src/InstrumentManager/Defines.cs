#pragma warning disable 1591 // XML comments

namespace Brimeto.Sally.InstrumentManager
{
    /// <summary>
    /// Each member's value equals the number of points it names, so (uint)CalibrationPoints.Eight
    /// is 8 and can be used as a count directly. Other integers still cast to this type but match
    /// no member.
    /// </summary>
    [System.ComponentModel.Description ("Number of points that should be used in the tilt calibration")]
    public enum CalibrationPoints : uint
    {
        Two = 2,
        Four = 4,
        Eight = 8,
    }

    /// <summary>
    /// Values run 0 to 2 in increasing order of what is sent. Off is 0, so
    /// default(CameraTransformMode) is Off.
    /// </summary>
    [System.ComponentModel.Description ("The mode of the coordinate transforms sent to Ccb")]
    public enum CameraTransformMode : uint
    {
        [System.ComponentModel.Description ("No transforms are sent to Ccb")]
        Off = 0,
        [System.ComponentModel.Description ("The direction of the Edm beam is sent to Ccb")]
        DirectionOnly = 1,
        [System.ComponentModel.Description ("Direction and distance of the Edm beam is sent to Ccb")]
        DistAtPositioning = 2
    }

    /// <summary>
    /// No values are explicit: Completed is 0, Stopped 1 and Paused 2. Reordering the members
    /// renumbers them.
    /// </summary>
    [System.ComponentModel.Description ("Reason to why scan complete event was sent")]
    public enum CompletionStatus : uint
    {
        [System.ComponentModel.Description ("Is completed normally")]
        Completed,
        [System.ComponentModel.Description ("Is prematurely stopped")]
        Stopped,
        [System.ComponentModel.Description ("Is prematurely paused")]
        Paused
    }

    /// <summary>
    /// Implicitly numbered 0 to 2 with Ok as 0, which is also what an uninitialized field reads as.
    /// </summary>
    [System.ComponentModel.Description ("Status of the measured distance")]
    public enum DistStatus : uint
    {
        [System.ComponentModel.Description ("Distance is ok")]
        Ok,
        [System.ComponentModel.Description ("Distance measurement is off")]
        Off,
        [System.ComponentModel.Description ("Distance measurement is on but failed")]
        NoTarget
    }

    /// <summary>
    /// Every value from 0x01 through 0x13 is used exactly once, so the next free id is 0x14.
    /// Declaration order is not numeric (Tracking 0x01 follows MeasureComplete 0x02, and ImStatus
    /// 0x11 precedes ScanComplete2 0x10), which has no effect on the values. The same byte means a
    /// different event in InstrumentManagerService.EventId: 0x08 is ScanUpdate here but
    /// TiltCalibrationComplete there.
    /// </summary>
    public enum EventId : byte
    {
        MeasureComplete = 0x02,
        Tracking = 0x01,
        MeasureUpdate = 0x03,
        TurnToComplete = 0x04,
        ChangeFaceComplete = 0x05,
        InstrumentStatus = 0x06,
        JoystickTurnComplete = 0x07,
        ScanUpdate = 0x08,
        ScanComplete = 0x09,
        BubbleTiltUpdate = 0x0A,
        TiltCalibrationComplete = 0x0B,
        TrackerCollimationErrorCalcComplete = 0x0C,
        PanoramaUpdate = 0x0D,
        PanoramaComplete = 0x0E,
        SearchComplete = 0x0F,
        ImStatus = 0x11,
        ScanComplete2 = 0x10,
        ScanComplete3 = 0x12,
        ScanComplete4 = 0x13
    };

    /// <summary>
    /// Each value from 0x01 through 0x3F appears exactly once, so the next free id is 0x40, and the
    /// byte type caps ids at 0xFF. Several names carry different numbers in
    /// InstrumentManagerService.FunctionId: StopPositioning is 0x37 here but 0x21 there, and 0x21
    /// here is GetRunningTasks. A raw id must therefore be matched against the enum of its own
    /// namespace.
    /// </summary>
    public enum FunctionId : byte
    {
        SetActiveTargetPrism = 0x0C,
        StartTracking = 0x03,
        Measure = 0x01,
        StopTracking = 0x04,
        SetTiltCompensation = 0x06,
        TurnTo = 0x08,
        Stop = 0x02,
        ChangeFace = 0x09,
        GetTiltCompensation = 0x07,
        GetPrismTarget = 0x0D,
        SetActiveTargetDr = 0x0A,
        GetDrTarget = 0x0B,
        StartInstrumentStatus = 0x14,
        StopInstrumentStatus = 0x15,
        JoystickTurn = 0x16,
        StartScanRectangularFrameAngularResolution = 0x05,
        EstimateScanTimeRectangularFrameAngularResolution = 0x0E,
        SuspendScan = 0x0F,
        ResumeScan = 0x10,
        StartScanPolygonalFrameAngularResolution = 0x11,
        EstimateScanTimePolygonalFrameAngularResolution = 0x12,
        GetInstrumentLimits = 0x13,
        GetActivetarget = 0x17, // Obsolete use GetDrTarget and GetPrismTarget instead
        TurnToHa = 0x18,
        TurnToVa = 0x19,
        SetSurePoint = 0x1A,
        GetSurveyInstrumentData = 0x1B,
        SetHorizontalCircleAdjust = 0x1C,
        GetHorizontalCircleAdjust = 0x1D,
        StartBubbleTilt = 0x1E,
        StopBubbleTilt = 0x1F,
        SetCameraTransformMode = 0x20,
        GetRunningTasks = 0x21,
        GetActiveTracking = 0x22,
        CalibrateTiltOffset = 0x23,
        StopTiltCalibration = 0x24,
        FireLastMeasurement = 0x25, // Used to trigger the last prepared measurement e.g. after a Didm pressure message has arrived to IM
        GetTiltCalibrationOffset = 0x26,
        SetVideoDistanceMode = 0x27,
        GetVideoDistanceMode = 0x28,
        CalculateTrackerCollimationError = 0x29,
        StopTrackerCollimationErrorCalc = 0x2A,
        GetTrackerCollimationError = 0x2B,
        SetTrackerCollimationError = 0x2C,
        JoystickTurnRadPerSec = 0x2D,
        GetInstrumentLimitsV2 = 0x2E,
        StartPanoramaRectangularFrame = 0x2F,
        StartPanoramaPolygonalFrame = 0x30,
        StopPanorama = 0x31,
        StartSearchAbsolute = 0x32,
        StartSearchRelative = 0x33,
        StopSearch = 0x34,
        StopScan = 0x35,
        StopMeasurement = 0x36,
        StopPositioning = 0x37,
        RelativeTurnTo = 0x38,
        EstimateScanBatteryLifeTime = 0x39,
        StartScanPlanarFrameAngularResolution = 0x3A,
        EstimateScanTimePlanarFrameAngularResolution = 0x3B,
        GetScanState = 0x3C,
        SetPredictiveTrackingTime = 0x3D,
        GetPredictiveTrackingTime = 0x3E,
        ResumeScanV2 = 0x3F
    };

    /// <summary>
    /// Ok is 0 and WarmingUpEdm takes 1 implicitly, so a zero-initialized field reads as Ok.
    /// </summary>
    [System.ComponentModel.Description ("Ok if the insturment is ready to measure")]
    public enum ImMeasureStatus : byte
    {
        Ok = 0,
        [System.ComponentModel.Description ("Edm and/or Deflection isn't ready to measure yet")]
        WarmingUpEdm
    }

    /// <summary>
    /// Tracking is pinned to 1 and the rest count up implicitly, giving Search 11 and
    /// AutoCameraCalibration 13. Inserting a member anywhere but at the end renumbers every member
    /// after it. No member has value 0, so default(ImTask) names no task.
    /// </summary>
    [System.ComponentModel.Description ("Tasks that can be ongoing in Im")]
    public enum ImTask : uint
    {
        Tracking = 1,
        TiltBubble,
        Scanning,
        Joystick,
        InstrumentStatus,
        Measure,
        TurnTo,
        TiltCalibration,
        TrackerCalibration,
        Panorama,
        Search,
        PositioningEngine,
        AutoCameraCalibration
    }

    /// <summary>
    /// Values are explicit from 1 to 6. None is 1 rather than 0, so a zero-initialized field
    /// matches no member at all, not None.
    /// </summary>
    [System.ComponentModel.Description ("The rate at which InstrumentStatus events should be sent out")]
    public enum InstrumentStatusMode : byte
    {
        [System.ComponentModel.Description ("Uninitialized")]
        None = 1,
        [System.ComponentModel.Description ("Once when the StartInstrumentStatus request is sent (InstrumentStatusEvent)")]
        Once = 2,
        [System.ComponentModel.Description ("When something changes in the instrument (in reality once every 10th second) (InstrumentStatusEvent)")]
        Changes = 3,
        [System.ComponentModel.Description ("Once every 10th second (InstrumentStatusEvent)")]
        Slow = 4,
        [System.ComponentModel.Description ("ImStatus once (ImStatusEvent)")]
        ImStatusOnce = 5,
        [System.ComponentModel.Description ("ImStatus every 10th second (ImStatusEvent)")]
        ImStatusPeriodic = 6
    }

    [System.ComponentModel.Description ("State of the (non existing) laser pointer. ")]
    public enum LaserPointer : byte
    {
        Off = 0,
        On = 1
    }

    /// <summary>
    /// AnglesOnly is 1, Synch follows implicitly as 2, and OneDistance is pinned to 3.
    /// MeasureMode.Synch is 2 while TrackingMode.Synch is 3, so casting the number from one enum to
    /// the other does not keep the name.
    /// </summary>
    [System.ComponentModel.Description ("Mode for measurements")]
    public enum MeasureMode : uint
    {
        [System.ComponentModel.Description ("Angles only")]
        AnglesOnly = 1,
        [System.ComponentModel.Description ("Angles and distance")]
        Synch,
        OneDistance = 3,
    }

    /// <summary>
    /// Numbered implicitly from Ok = 0 to InvalidAngles = 6, with NoTarget 2 and TiltOutOfRange 4.
    /// Only Ok is 0, so comparing with zero tests for success.
    /// </summary>
    [System.ComponentModel.Description ("Combined status of the measurement")]
    public enum MeasureStatus : uint
    {
        [System.ComponentModel.Description ("Measurement succeeded")]
        Ok,
        [System.ComponentModel.Description ("The requested std dev was not reached ")]
        StdDevNotReached,
        [System.ComponentModel.Description ("Tracker didn't find any target (used in autolock mode)")]
        NoTarget,
        [System.ComponentModel.Description ("Tracker lost the target during measurement ")]
        TargetLost,
        [System.ComponentModel.Description ("Tilt was out of range during the measurement")]
        TiltOutOfRange,
        [System.ComponentModel.Description ("Edm couldn't measure distance")]
        InvalidDistance,
        [System.ComponentModel.Description ("Indicates too many invalid angles during measurements")]
        InvalidAngles
    }

    /// <summary>
    /// Implicit values are Moving 0, NotMoving 1 and Locked 2. Because Moving is 0, it is what an
    /// unset field reads as.
    /// </summary>
    [System.ComponentModel.Description ("Status used to tell CCB whether the instrument is moving")]
    public enum MovementStatus : uint
    {
        [System.ComponentModel.Description ("Instrument is moving")]
        Moving,
        [System.ComponentModel.Description ("Instrument is standing still")]
        NotMoving,
        [System.ComponentModel.Description ("Instrument is locked on target so Ccb shouldn't care whether it is moving.")]
        Locked
    }

    /// <summary>
    /// Res04Millirad is 1, Res009Millirad 2 and Res002Millirad 3. Low is an alias sharing value 1,
    /// so ToString of 1 may return either name, and a switch cannot have separate case labels for
    /// Low and Res04Millirad. The numbers match Panorama.PanoramaResolution, which uses uint
    /// instead of byte.
    /// </summary>
    [System.ComponentModel.Description ("The panorama resolution supported by the instrument, obsolete since this is moved to the panorama interface")]
    public enum PanoramaResolution : byte
    {
        Res04Millirad = 1,
        Res009Millirad,
        Res002Millirad,
        Low = Res04Millirad,
    }

    /// <summary>
    /// Horizontal is pinned to 1, so Vertical is 2 and Both is 3. The value 0 matches no member.
    /// </summary>
    [System.ComponentModel.Description ("Obsolete, can't find that this is used anywhere")]
    public enum Position : byte
    {
        Horizontal = 1,
        Vertical,
        Both
    }

    /// <summary>
    /// Cartesian 1, Ply 2 and PointStatusInScanDataFile 3 are counted from Cartesian. Cylindrical
    /// is pinned to 4, the value it would get anyway, so its number stays fixed if members are
    /// inserted above it.
    /// </summary>
    [System.ComponentModel.Description ("Scan point presentation format in a scan file, ")]
    public enum ScanPointFormat : uint
    {
        [System.ComponentModel.Description ("Output Xnp Scan Files in cartesian format in ")]
        Cartesian = 1,
        [System.ComponentModel.Description ("Output files in Ply format")]
        Ply,
        [System.ComponentModel.Description ("Output Xnp Scan Files in a way that both valid Edm scan points and invalid Edm scan points are presented. A mocked distance and luminance value is used to described the \"status\" info.")]
        PointStatusInScanDataFile,
        Cylindrical = 4,
    }

    /// <summary>
    /// TargetFound is pinned to 1, so TargetNotFound is 2 and TargetNotSet 3. Pcs.SearchStatus
    /// shares names for 1 and 2 but uses 3 for FrictionMode, so the two enums cannot be cast into
    /// each other.
    /// </summary>
    [System.ComponentModel.Description ("Result after searching for target")]
    public enum SearchResult : byte
    {
        [System.ComponentModel.Description ("Tracker found a target")]
        TargetFound = 1,
        [System.ComponentModel.Description ("Tracker did not find a target")]
        TargetNotFound,
        [System.ComponentModel.Description ("Cannot search because the instrument isn't in autolock mode")]
        TargetNotSet
    }

    /// <summary>
    /// Low is pinned to 1, giving Medium 2 and High 3, with 0 unnamed.
    /// </summary>
    [System.ComponentModel.Description ("Obsolete, can't find that this is used anywhere")]
    public enum Speed : uint
    {
        Low = 1,
        Medium,
        High
    }

    /// <summary>
    /// On is 1 and Off 2. Neither is 0, so default(State) is neither On nor Off.
    /// </summary>
    [System.ComponentModel.Description ("State of processes that can be switched on and off")]
    public enum State : uint
    {
        On = 1,
        Off
    }

    /// <summary>
    /// Idle is 0 and Suspended 1, so an unset field reads as Idle.
    /// </summary>
    [System.ComponentModel.Description ("State of a task that can be suspended and resumed")]
    public enum SuspendableTaskState : uint
    {
        [System.ComponentModel.Description ("No task is suspended")]
        Idle = 0,
        [System.ComponentModel.Description ("Task suspended")]
        Suspended
    }

    /// <summary>
    /// Implicit values are Ok 0, NotOk 1, OutOfRange 2 and Moving 3. TiltStatus uses 3 for
    /// OutOfRange and 2 for OkButMoving, so a TiltStatus value cannot be cast straight into this
    /// type.
    /// </summary>
    [System.ComponentModel.Description ("Tells whether or not the difference in tilt between the start och stop of an operation is deemed acceptable by the instrument or not")]
    public enum TiltAnglesDifferenceStatus : uint
    {
        Ok, // 20 cc or less
        NotOk, // 20 - 100 cc
        [System.ComponentModel.Description ("Tilt sensor reported out of range after the scan was finished")]
        OutOfRange, // Sensor reported out of range
        [System.ComponentModel.Description ("Tilt sensor reported OkButMoving after the scan was finished")]
        Moving, // Sensor reported ok but moving
    }

    /// <summary>
    /// Ok is 0 and OkButMoving is pinned to 2, so the rest continue as OutOfRange 3, NotCalibrated
    /// 4 and ReducedAccuracy 5. No member has value 1, and Enum.IsDefined returns false for it.
    /// </summary>
    [System.ComponentModel.Description ("Status of the internal tilt sensor")]
    public enum TiltStatus : byte
    {
        [System.ComponentModel.Description ("Tilt is stable")]
        Ok,
        [System.ComponentModel.Description ("Tilt should be within the stable range but the instrument is moving")]
        OkButMoving = 2,
        [System.ComponentModel.Description ("Tilt is out of range")]
        OutOfRange,
        [System.ComponentModel.Description ("Tilt is not calibrated")]
        NotCalibrated,
        [System.ComponentModel.Description ("Tilt is outside the accurate range (>1000 cc)")]
        ReducedAccuracy
    }

    /// <summary>
    /// Each member is a single distinct bit, so masks combine with bitwise OR; for example, Measure
    /// | Pressure is 0x300. Bit 0x20 is assigned to no member.
    /// </summary>
    [System.ComponentModel.Description ("Trace masks used in IM")]
    public enum TraceMaskImChannel : uint
    {
        [System.ComponentModel.Description ("Connect and disconnect of sensors")]
        RegMan = 0x00001,
        [System.ComponentModel.Description ("Statemachine transitions in IM")]
        StateInfo = 0x00002,
        [System.ComponentModel.Description ("Trace from the Coordinator")]
        CoordTaskInfo = 0x00004,
        [System.ComponentModel.Description ("Trace from scanning")]
        ScanStateInfo = 0x00008,
        [System.ComponentModel.Description ("Distance measurements and offset times for the scan points - removed due to too high cpu load")]
        ScanDistanceMeasurements = 0x00010,
        [System.ComponentModel.Description ("Trace about the tilt calculation and state")]
        TiltInfo = 0x00040,
        [System.ComponentModel.Description ("Non maskable trace when there is an error in IM")]
        ImError = 0x00080,
        [System.ComponentModel.Description ("Trace about the measurement process")]
        Measure = 0x00100,
        [System.ComponentModel.Description ("Trace from the pressure sensor")]
        Pressure = 0x00200
    }

    /// <summary>
    /// Holds one bit, 0x1, in the same single-bit style as TraceMaskImChannel.
    /// </summary>
    [System.ComponentModel.Description ("Trace masks used for monitoring cpu load")]
    public enum TraceMaskLoad : uint
    {
        [System.ComponentModel.Description ("Trace cpu load and amount of ram used")]
        CpuAndRamLoad = 0x00001
    }

    /// <summary>
    /// IdleAngles 0, AnglesOnly 1 and Synch 3 are all explicit, and no member has value 2.
    /// </summary>
    [System.ComponentModel.Description ("Combination of data (distance, angles) sent in the tracking events")]
    public enum TrackingMode : byte
    {
        [System.ComponentModel.Description ("IdleAngle is a support function for showing angles in the GUI when not measuring (same as AnglesOnly)")]
        IdleAngles = 0,
        [System.ComponentModel.Description ("Only angles are sent in the tracking events (same as IdleAngles)")]
        AnglesOnly = 1,
        [System.ComponentModel.Description ("Angles and distances are synchronized")]
        Synch = 3
    }

    /// <summary>
    /// Frequency1Hz is 1 and the others count up to Frequency20Hz at 4. Rate1 is an alias with the
    /// same value, 1.
    /// </summary>
    [System.ComponentModel.Description ("Frequency of the tracking events")]
    public enum TrackingRate : byte
    {
        Frequency1Hz = 1,
        Frequency5Hz,
        Frequency10Hz,
        Frequency20Hz,
        Rate1 = Frequency1Hz,
    }

    /// <summary>
    /// Off takes 1, so each frequency here is one higher than the TrackingRate member of the same
    /// name: Frequency5Hz is 3 here but 2 in TrackingRate.
    /// </summary>
    [System.ComponentModel.Description ("Frequency of the video distances sent to Ccb")]
    public enum VideoDistanceMode : byte
    {
        Off = 1,
        Frequency1Hz = 2,
        Frequency5Hz = 3,
        Frequency10Hz = 4,
        Frequency20Hz = 5
    }
}

#pragma warning restore 1591 // XML comments
