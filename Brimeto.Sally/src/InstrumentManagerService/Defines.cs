#pragma warning disable 1591 // XML comments

namespace Brimeto.Sally.InstrumentManagerService
{
    /// <summary>
    /// Ids fill 0x01 through 0x0A with no gaps. TiltCalibrationComplete is 0x08 here, where
    /// InstrumentManager.EventId uses 0x0B.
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
        BubbleTiltUpdate = 0x0A,
        TiltCalibrationComplete = 0x08,
        ImStatusEvent = 0x09,
    };

    /// <summary>
    /// Ids fill 0x01 through 0x23 with no gaps, so the next free id is 0x24. For example,
    /// CalibrateTiltOffset is 0x0D here but 0x23 in InstrumentManager.FunctionId.
    /// </summary>
    public enum FunctionId : byte
    {
        StartTracking = 0x03,
        Measure = 0x01,
        StopTracking = 0x04,
        SetTiltCompensation = 0x06,
        TurnTo = 0x08,
        Stop = 0x02,
        ChangeFace = 0x09,
        GetTiltCompensation = 0x07,
        StartInstrumentStatus = 0x14,
        StopInstrumentStatus = 0x15,
        JoystickTurn = 0x16,
        GetInstrumentLimits = 0x13,
        TurnToHa = 0x18,
        TurnToVa = 0x19,
        SetSurePoint = 0x1A,
        GetSurveyInstrumentData = 0x1B,
        SetHorizontalCircleAdjust = 0x1C,
        GetHorizontalCircleAdjust = 0x1D,
        StartBubbleTilt = 0x1E,
        StopBubbleTilt = 0x1F,
        SetCameraTransformMode = 0x20,
        EnableFrictionMode = 0x05,
        DoTimeSync = 0x0C,
        StartPositioningEngine = 0x0A,
        StopPositioningEngine = 0x0B,
        CalibrateTiltOffset = 0x0D,
        GetTiltOffset = 0x0E,
        StopTiltCalibration = 0x0F,
        JoystickTurnRadPerSec = 0x10,
        GetRunningTasks = 0x11,
        GetActiveTracking = 0x12,
        GetInstrumentLimitsV2 = 0X17,
        StopPositioning = 0x21,
        StopMeasurement = 0x22,
        RelativeTurnTo = 0x23,
    };
}

#pragma warning restore 1591 // XML comments
