// Stand-in for the maker's SSI SDK (Brimeto.Ssi.Interfaces.Servo / .Joystick): turning the instrument.
using System;
using System.Collections.Generic;

namespace Brimeto.Ssi.Interfaces.Servo
{
    public enum TurnToState
    {
        TurnBegin,
        TurningTo,
        TurningOff,
        Completed,
        Failed,
        Back,
        Reverse,
        PredictedTargetFound,
    }

    public enum TurnToParameterType
    {
        Angle,
        HorizontalAngle,
        VerticalAngle,
    }

    public interface ITurnToParameter
    {
        TurnToParameterType Type { get; }
    }

    /// <summary>Turn to both angles.</summary>
    public interface ITurnToParameterAngle : ITurnToParameter
    {
        SphericalAngles Angles { get; set; }
    }

    /// <summary>Turn the horizontal axis only.</summary>
    public interface ITurnToParameterHorizontalAngle : ITurnToParameter
    {
        double HorizontalAngle { get; set; }
    }

    /// <summary>Turn the vertical axis only, within its limits.</summary>
    public interface ITurnToParameterVerticalAngle : ITurnToParameter
    {
        double VerticalAngle { get; set; }

        double MinLimitVerticalAngle { get; }

        double MaxLimitVerticalAngle { get; }
    }

    public class TurnToStateChangedEventArgs : EventArgs
    {
        public TurnToStateChangedEventArgs(TurnToState turnToState)
        {
            TurnToState = turnToState;
        }

        public TurnToState TurnToState { get; }
    }

    public interface ISsiServo : ISsiInterface
    {
        event EventHandler<TurnToStateChangedEventArgs> TurnToStateChanged;

        ITurnToParameter CreateTurnToParameter(TurnToParameterType parameterType);

        void TurnTo(ITurnToParameter parameter);

        IAsyncResult BeginTurnTo(ITurnToParameter parameter, AsyncCallback callback, object state);

        void EndTurnTo(IAsyncResult asyncResult);

        void CancelTurnTo();
    }
}

namespace Brimeto.Ssi.Interfaces.Joystick
{
    public enum TurningState
    {
        Ready,
        Wait,
        StartTurning,
        Turning,
        RotationInProgress,
        RotationFinished,
        Stopped,
    }

    public enum DirectionPreset
    {
        Up,
        Down,
        Left,
        Right,
    }

    public class TurningStateChangedEventArgs : EventArgs
    {
        public TurningStateChangedEventArgs(TurningState turningState)
        {
            TurningState = turningState;
        }

        public TurningState TurningState { get; }
    }

    public enum JoystickTurnType
    {
        Preset,
    }

    /// <summary>A turn the joystick starts.</summary>
    public interface IJoystickTurn
    {
        JoystickTurnType Type { get; }
    }

    /// <summary>A turn in one of the preset directions at a speed up to MaximumSpeed.</summary>
    public interface IJoystickTurnPresetDirection : IJoystickTurn
    {
        double MaximumSpeed { get; }

        double Speed { get; set; }

        DirectionPreset Preset { get; set; }
    }

    public interface ISsiJoystick : ISsiInterface
    {
        TurningState TurningState { get; }

        event EventHandler<TurningStateChangedEventArgs> TurningStateChanged;

        bool IsSupported(JoystickTurnType turnType);

        IJoystickTurn CreateTurn(JoystickTurnType turnType);

        void StartJoystick(IJoystickTurn turn);

        void StopJoystick();
    }
}
