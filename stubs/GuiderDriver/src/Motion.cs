// Stand-in for the maker's instrument driver: the pointing of the simulated instrument — its angles, the
// horizontal offset, the faces, the servo turns and the joystick.
using System;
using System.Collections.Generic;
using System.Threading;
using Brimeto.Ssi.DriverCommon.Interfaces.TotalStation;
using Brimeto.Ssi.Interfaces.Joystick;
using Brimeto.Ssi.Interfaces.Servo;
using Brimeto.Ssi.Interfaces.TotalStation;

namespace Brimeto.Ssi.Driver.XNPSharp.SXSeries.Windows
{
    /// <summary>The angles the instrument reads, one at a time or streamed.</summary>
    internal sealed class SXIdleAngles : SynchronizedSsiIdleAnglesBase
    {
        private readonly SXSeriesSensor _sensor;

        public SXIdleAngles(SXSeriesSensor sensor)
        {
            _sensor = sensor;
        }

        protected override SphericalAngles GetIdleAnglesSynchronized()
        {
            _sensor.CheckConnected();
            return _sensor.Instrument.Angles;
        }
    }

    /// <summary>The offset added to the mechanical horizontal angle.</summary>
    internal sealed class SXHorizontalAngleAdjustment : ISsiHorizontalAngleAdjustment
    {
        private readonly SXSeriesSensor _sensor;

        public SXHorizontalAngleAdjustment(SXSeriesSensor sensor)
        {
            _sensor = sensor;
        }

        public InterfaceType InterfaceType => InterfaceType.Angles;

        public double GetHorizontalAngleOffset()
        {
            _sensor.CheckConnected();
            return _sensor.Instrument.HorizontalOffset;
        }

        public void SetHorizontalAngleOffset(double offset)
        {
            _sensor.CheckConnected();
            _sensor.Instrument.HorizontalOffset = Instrument.Normalize(offset);
        }
    }

    internal sealed class SXFace : SsiFaceBase
    {
        private readonly SXSeriesSensor _sensor;

        public SXFace(SXSeriesSensor sensor)
        {
            _sensor = sensor;
        }

        public override IEnumerable<InstrumentFace> ListSupportedInstrumentFaces()
        {
            return new[] { InstrumentFace.Face1, InstrumentFace.Face2 };
        }

        public override InstrumentFace GetFace()
        {
            _sensor.CheckConnected();
            return _sensor.Instrument.IsFace2 ? InstrumentFace.Face2 : InstrumentFace.Face1;
        }

        public override void ChangeFace()
        {
            _sensor.CheckConnected();
            try
            {
                _sensor.Instrument.ChangeFace();
            }
            finally
            {
                _sensor.Targets.UpdatePrismLock();
            }
        }
    }

    internal sealed class TurnToParameterAngle : ITurnToParameterAngle
    {
        public TurnToParameterType Type => TurnToParameterType.Angle;

        public SphericalAngles Angles { get; set; }
    }

    internal sealed class TurnToParameterHorizontalAngle : ITurnToParameterHorizontalAngle
    {
        public TurnToParameterType Type => TurnToParameterType.HorizontalAngle;

        public double HorizontalAngle { get; set; }
    }

    internal sealed class TurnToParameterVerticalAngle : ITurnToParameterVerticalAngle
    {
        public TurnToParameterType Type => TurnToParameterType.VerticalAngle;

        public double VerticalAngle { get; set; } = Math.PI / 2;

        public double MinLimitVerticalAngle => Instrument.VerticalMin;

        public double MaxLimitVerticalAngle => Instrument.VerticalMax;
    }

    /// <summary>Turns the instrument to read angles: TurningTo while moving, then Completed or Failed.</summary>
    internal sealed class SXServo : ISsiServo
    {
        private readonly SXSeriesSensor _sensor;

        public SXServo(SXSeriesSensor sensor)
        {
            _sensor = sensor;
        }

        public InterfaceType InterfaceType => InterfaceType.Servo;

        public event EventHandler<TurnToStateChangedEventArgs> TurnToStateChanged;

        public ITurnToParameter CreateTurnToParameter(TurnToParameterType parameterType)
        {
            switch (parameterType)
            {
                case TurnToParameterType.Angle:
                    return new TurnToParameterAngle();
                case TurnToParameterType.HorizontalAngle:
                    return new TurnToParameterHorizontalAngle();
                case TurnToParameterType.VerticalAngle:
                    return new TurnToParameterVerticalAngle();
                default:
                    throw new OperationNotSupportedException($"Turn parameter {parameterType} is not supported.");
            }
        }

        public void TurnTo(ITurnToParameter parameter)
        {
            _sensor.CheckConnected();
            double ha = double.NaN, va = double.NaN;
            if (parameter is ITurnToParameterAngle angle)
            {
                ha = angle.Angles.HorizontalAngle;
                va = angle.Angles.VerticalAngle;
            }
            else if (parameter is ITurnToParameterHorizontalAngle horizontal)
                ha = horizontal.HorizontalAngle;
            else if (parameter is ITurnToParameterVerticalAngle vertical)
                va = vertical.VerticalAngle;
            else
                throw new ArgumentException("Unknown turn parameter.", nameof(parameter));

            SetState(TurnToState.TurningTo);
            try
            {
                _sensor.Instrument.TurnTo(ha, va);
            }
            catch
            {
                SetState(TurnToState.Failed);
                throw;
            }
            finally
            {
                _sensor.Targets.UpdatePrismLock();
            }
            SetState(TurnToState.Completed);
        }

        public IAsyncResult BeginTurnTo(ITurnToParameter parameter, AsyncCallback callback, object state)
        {
            _sensor.CheckConnected();
            return AsyncOperation.Begin(() => TurnTo(parameter), callback, state);
        }

        public void EndTurnTo(IAsyncResult asyncResult)
        {
            AsyncOperation.End(asyncResult);
        }

        public void CancelTurnTo()
        {
            _sensor.Instrument.Stop();
        }

        private void SetState(TurnToState state)
        {
            TurnToStateChanged?.Invoke(this, new TurnToStateChangedEventArgs(state));
        }
    }

    internal sealed class JoystickTurnPresetDirection : IJoystickTurnPresetDirection
    {
        public JoystickTurnType Type => JoystickTurnType.Preset;

        public double MaximumSpeed => Instrument.JoystickMaximumSpeed;

        public double Speed { get; set; }

        public DirectionPreset Preset { get; set; }
    }

    /// <summary>
    /// Turns the instrument in a preset direction (left and right turn the horizontal angle down and up, up and
    /// down turn the vertical angle down and up) until stopped; the speed is capped at MaximumSpeed.
    /// </summary>
    internal sealed class SXJoystick : ISsiJoystick
    {
        private const int TickMilliseconds = 50;

        private readonly SXSeriesSensor _sensor;
        private readonly object _lock = new object();
        private Timer _timer;
        private double _dHa, _dVa;

        public SXJoystick(SXSeriesSensor sensor)
        {
            _sensor = sensor;
        }

        public InterfaceType InterfaceType => InterfaceType.Joystick;

        public TurningState TurningState { get; private set; } = TurningState.RotationFinished;

        public event EventHandler<TurningStateChangedEventArgs> TurningStateChanged;

        public bool IsSupported(JoystickTurnType turnType)
        {
            return turnType == JoystickTurnType.Preset;
        }

        public IJoystickTurn CreateTurn(JoystickTurnType turnType)
        {
            if (turnType != JoystickTurnType.Preset)
                throw new OperationNotSupportedException($"Joystick turn {turnType} is not supported.");
            return new JoystickTurnPresetDirection();
        }

        public void StartJoystick(IJoystickTurn turn)
        {
            _sensor.CheckConnected();
            var preset = turn as IJoystickTurnPresetDirection;
            if (preset == null)
                throw new ArgumentException("A preset turn is needed.", nameof(turn));
            var step = Math.Min(Math.Abs(preset.Speed), Instrument.JoystickMaximumSpeed) * TickMilliseconds / 1000.0;
            lock (_lock)
            {
                _dHa = preset.Preset == DirectionPreset.Left ? -step : preset.Preset == DirectionPreset.Right ? step : 0;
                _dVa = preset.Preset == DirectionPreset.Up ? -step : preset.Preset == DirectionPreset.Down ? step : 0;
                if (_timer == null)
                    _timer = new Timer(OnTick, null, TickMilliseconds, TickMilliseconds);
            }
            SetState(TurningState.RotationInProgress);
        }

        public void StopJoystick()
        {
            lock (_lock)
            {
                if (_timer == null)
                    return;
                _timer.Dispose();
                _timer = null;
            }
            _sensor.Targets.UpdatePrismLock();
            SetState(TurningState.RotationFinished);
        }

        private void OnTick(object state)
        {
            lock (_lock)
            {
                if (_timer == null)
                    return;
                _sensor.Instrument.Move(_dHa, _dVa);
            }
        }

        private void SetState(TurningState state)
        {
            if (TurningState == state)
                return;
            TurningState = state;
            TurningStateChanged?.Invoke(this, new TurningStateChangedEventArgs(state));
        }
    }
}
