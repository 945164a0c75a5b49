/*
 * Drives the instrument's preset-direction turning and tracks its turning state. Initialize
 * fetches the joystick interface once and builds a single reusable preset turn. StartJoystick sets
 * that turn's speed and direction, then queues a job that attaches OnTurningStateChanged and
 * starts the turn. StopJoystick queues a job that waits out transitional states before stopping.
 * The handler records each state, forwards it to SensorManager and detaches itself when rotation
 * finishes, so every start attaches it anew.
 */
using Melvovex;
using System;
using Brimeto.Ssi.Interfaces.Joystick;

namespace ProjectSally.Ssi
{
    public static class JoystickManager
    {
        /// <summary>
        /// Cleared by Dispose so that the next Initialize fetches fresh interfaces.
        /// </summary>
        static bool _isInitialized = false;

        static ISsiJoystick _joystick;
        static IJoystickTurnPresetDirection _turn;

        /// <summary>
        /// Starts as RotationFinished and changes only through the turning-state handler.
        /// </summary>
        public static TurningState TurnState { get; private set; } = TurningState.RotationFinished;

        public static double TrackSpeedMaximum
        {
            get
            {
                if (!Initialize())
                    return 0.0;

                return _turn.MaximumSpeed;
            }
        }

        /// <summary>
        /// The early return reports the cached flag, so it stays true after the link drops, until
        /// Dispose clears it. Initialization succeeds only when preset turns are supported;
        /// otherwise it returns false and is retried on the next call.
        /// </summary>
        public static bool Initialize()
        {
            if (!SensorManager.IsValidSensor || !ConnectionManager.IsConnected || _isInitialized)
                return _isInitialized;

            try
            {
                _joystick = SensorManager.GetInterface<ISsiJoystick>();
                if (_joystick != null)
                {
                    if (_joystick.IsSupported(JoystickTurnType.Preset))
                    {
                        _turn = (IJoystickTurnPresetDirection)_joystick.CreateTurn(JoystickTurnType.Preset);
                        _isInitialized = true;
                    }
                }
            }
            catch (Exception exp)
            {
                SensorManager.ErrorExt(exp);
            }

            return _isInitialized;
        }

        public static void Dispose()
        {
            _isInitialized = false;
            StopJoystick(isDispose: true);
            _turn = null;
        }

        public static bool StartJoystick(DirectionPreset direction, double speed)
        {
            if (!Initialize())
                return false;

            try
            {
                // A new turn is rejected while one is in progress. Speed and direction are written
                // to the shared turn object now, before the queued start reads it.
                if (_joystick != null && _joystick.TurningState != TurningState.RotationInProgress)
                {
                    _turn.Speed = speed;
                    _turn.Preset = direction;

                    SensorManager.Enqueue((id) =>
                    {
                        try
                        {
                            Logger.Info($"{nameof(ISsiJoystick.StartJoystick)}() : Direction=[{direction}], Speed=[{speed}]");
                            SensorManager.CountUp(nameof(ISsiJoystick.TurningStateChanged));
                            _joystick.TurningStateChanged += OnTurningStateChanged;
                            _joystick.StartJoystick(_turn);
                        }
                        catch (Exception exp)
                        {
                            SensorManager.ErrorExt(exp, $"{nameof(ISsiJoystick.StartJoystick)}()");

                            // Undoes the CountUp and the attachment, so a failed start leaves no
                            // handler behind.
                            SensorManager.CountDown(nameof(ISsiJoystick.TurningStateChanged));
                            _joystick.TurningStateChanged -= OnTurningStateChanged;
                        }
                    }, isAfterCompleting: true);

                    return true;
                }
            }
            catch (Exception exp)
            {
                SensorManager.ErrorExt(exp);
            }

            return false;
        }

        public static bool StopJoystick(bool isDispose = false)
        {
            if (!SensorManager.IsValidSensor || !ConnectionManager.IsConnected)
                return false;

            try
            {
                SensorManager.Enqueue(async (id) =>
                {
                    // Nothing is sent when there is no joystick or the turn has already finished.
                    if (_joystick == null || _joystick.TurningState == TurningState.RotationFinished)
                        return;

                    // Polls every millisecond while the state is neither in progress nor finished,
                    // so the stop is sent only once the turn has settled into one of those two
                    // states.
                    while (_joystick != null && _joystick.TurningState != TurningState.RotationInProgress && _joystick.TurningState != TurningState.RotationFinished)
                        await System.Threading.Tasks.Task.Delay(1);

                    try
                    {
                        Logger.Info($"{nameof(ISsiJoystick.StopJoystick)}()");

                        _joystick.StopJoystick();
                    }
                    catch (Exception exp)
                    {
                        SensorManager.ErrorExt(exp, $"{nameof(ISsiJoystick.StopJoystick)}()");
                    }
                    finally
                    {
                        if (isDispose)
                            _joystick = null;
                    }
                }, isAfterCompleting: true);

                return true;
            }
            catch (Exception exp)
            {
                SensorManager.ErrorExt(exp);

                if (isDispose)
                    _joystick = null;
            }

            return false;
        }

        static void OnTurningStateChanged(object sender, TurningStateChangedEventArgs e)
        {
            Logger.Info($"State : Type=[Turning], State=[{e.TurningState}]");

            TurnState = e.TurningState;

            SensorManager.Notify(SensorEventType.TurningState, e.TurningState);

            if (e.TurningState == TurningState.RotationFinished)
            {
                SensorManager.CountDown(nameof(ISsiJoystick.TurningStateChanged));
                // Falls back to the sender when Dispose has already cleared _joystick, so the
                // handler still gets detached.
                var joystick = _joystick ?? sender as ISsiJoystick;
                if (joystick != null)
                    joystick.TurningStateChanged -= OnTurningStateChanged;
            }
        }
    }
}
