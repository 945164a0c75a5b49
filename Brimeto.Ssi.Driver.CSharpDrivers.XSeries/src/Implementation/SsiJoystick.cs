using System;
using JetBrains.Annotations;
using Brimeto.Ssi.DriverCommon;
using Brimeto.Ssi.Interfaces.Joystick;

namespace Brimeto.Ssi.Driver.CSharpDrivers.XSeries.Implementation
{
    /// <summary>
    /// Turns the head at a speed in one of the preset directions until stopped.
    /// </summary>
    internal class SsiJoystick : ISsiJoystick
    {
        [NotNull] private readonly XSeriesSensorImpl _sensor;

        public SsiJoystick([NotNull] XSeriesSensorImpl sensor)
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
            if (!IsSupported(turnType))
                throw new OperationNotSupportedException($"Joystick turn {turnType} is not supported.");
            return new JoystickTurnPresetDirection(_sensor.Instrument.MaximumJoystickSpeed());
        }

        /// <summary>
        /// Speeds are in radians per second; up lowers the vertical angle (counted from the
        /// zenith), left lowers the horizontal angle (counted clockwise).
        /// </summary>
        public void StartJoystick(IJoystickTurn turn)
        {
            if (!(turn is IJoystickTurnPresetDirection preset))
                throw new ArgumentException("Joystick turn not supported.", nameof(turn));
            _sensor.CheckConnection();
            var speed = Math.Min(Math.Abs(preset.Speed), preset.MaximumSpeed);
            double speedHa = 0, speedVa = 0;
            switch (preset.Preset)
            {
                case DirectionPreset.Up:
                    speedVa = -speed;
                    break;
                case DirectionPreset.Down:
                    speedVa = speed;
                    break;
                case DirectionPreset.Left:
                    speedHa = -speed;
                    break;
                case DirectionPreset.Right:
                    speedHa = speed;
                    break;
            }
            try
            {
                _sensor.Instrument.StartJoystick(speedHa, speedVa);
                SetTurningState(TurningState.RotationInProgress);
            }
            catch (Exception ex)
            {
                _sensor.LogAndThrowException(Logger.GetMethodName(), ex, "Failed to start turning.");
            }
        }

        public void StopJoystick()
        {
            _sensor.CheckConnection();
            try
            {
                _sensor.Instrument.StopServo();
                SetTurningState(TurningState.RotationFinished);
            }
            catch (Exception ex)
            {
                _sensor.LogAndThrowException(Logger.GetMethodName(), ex, "Failed to stop turning.");
            }
        }

        private void SetTurningState(TurningState state)
        {
            if (TurningState == state)
                return;
            TurningState = state;
            TurningStateChanged?.Invoke(this, new TurningStateChangedEventArgs(state));
        }

        private class JoystickTurnPresetDirection : IJoystickTurnPresetDirection
        {
            public JoystickTurnPresetDirection(double maximumSpeed)
            {
                MaximumSpeed = maximumSpeed;
            }

            public JoystickTurnType Type => JoystickTurnType.Preset;

            public double MaximumSpeed { get; }

            public double Speed { get; set; }

            public DirectionPreset Preset { get; set; }
        }
    }
}
