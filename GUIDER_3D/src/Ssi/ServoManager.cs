/*
 * Wraps the instrument's servo and face-change interfaces behind static methods that run motion
 * commands through SensorManager's worker queue. Initialize fetches ISsiServo and ISsiFace once a
 * sensor is valid and connected, and most public methods call it first; Dispose drops both and
 * detaches the state handler. Each motion method builds a turn parameter and hands
 * SensorManager.Enqueue a lambda that starts an asynchronous BeginTurnTo or BeginChangeFace. The
 * completion handlers end the call, send a tools event, call SensorManager.CompleteWorker and run
 * the caller's callback. A true return means the work was handed to the queue, not that the move
 * has finished.
 */
using System;

using Melvovex;
using Brimeto.Ssi.Interfaces.Utilities.Point;

namespace ProjectSally.Ssi
{
    [CLSCompliant(false)]
    public static class ServoManager
    {
        #region Readonly & Static Fields

        /// <summary>
        /// All angles here are radians. DEGREES360 is 2π and is passed as a horizontal target in
        /// the demo sweep.
        /// </summary>
        private const double DEGREES45 = Math.PI / 4;
        private const double DEGREES90 = Math.PI / 2;
        private const double DEGREES135 = Math.PI * 3 / 4;
        private const double DEGREES180 = Math.PI;
        private const double DEGREES270 = Math.PI * 3 / 2;
        private const double DEGREES360 = Math.PI * 2;

        /// <summary>
        /// Set only when the interface lookups finish without throwing, and cleared by Dispose. It
        /// can be true while _ssiServo is null, so callers still check the interface itself.
        /// </summary>
        private static bool _isInitialized = false;
        /// <summary>
        /// True only while the demo sweep runs. The sweep checks it after each move, so clearing it
        /// stops the sweep at the next check.
        /// </summary>
        private static bool _isDemo = false;
        private static Brimeto.Ssi.Interfaces.Servo.ISsiServo _ssiServo = null;
        private static Brimeto.Ssi.Interfaces.TotalStation.ISsiFace _ssiFace = null;

        #endregion

        #region General Properties

        /// <summary>
        /// Starts as Completed. OnTurnToStateChanged updates it from servo events, and the
        /// face-change path sets it to Failed and then back to Completed.
        /// </summary>
        public static Brimeto.Ssi.Interfaces.Servo.TurnToState ServoState
        {
            get;
            private set;
        } = Brimeto.Ssi.Interfaces.Servo.TurnToState.Completed;
        #endregion

        #region Initialize & Dispose

        /// <summary>
        /// When the sensor is invalid or disconnected, the stored flag is returned without any new
        /// lookup. An earlier success therefore still reports true after a disconnect. If a lookup
        /// throws, the flag stays false and the next call tries again.
        /// </summary>
        public static bool Initialize()
        {
            if (!SensorManager.IsValidSensor || !ConnectionManager.IsConnected) return _isInitialized;
            if (!_isInitialized)
            {
                try
                {
                    // 執行個體
                    _ssiServo = SensorManager.GetInterface<Brimeto.Ssi.Interfaces.Servo.ISsiServo>();
                    // The servo interface may be absent. In that case no state handler is
                    // attached, but initialization still succeeds with whatever face interface is
                    // found.
                    if (_ssiServo != null)
                    {
                        // 註冊事件處理
                        SensorManager.CountUp("TurnToStateChanged");
                        // This CountUp is paired with the CountDown in Dispose and in the demo
                        // sweep. The counter and the subscription must change together.
                        _ssiServo.TurnToStateChanged += OnTurnToStateChanged;
                    }
                    // 執行個體
                    _ssiFace = SensorManager.GetInterface<Brimeto.Ssi.Interfaces.TotalStation.ISsiFace>();
                    _isInitialized = true;
                }
                catch (Exception ex)
                {
                    SensorManager.ErrorExt(ex);
                }
            }
            return _isInitialized;
        }

        /// <summary>
        /// Clearing _isDemo first makes a running sweep stop at its next check. The handler is
        /// detached only when a servo was found, which matches how Initialize attached it.
        /// </summary>
        public static void Dispose()
        {
            _isDemo = false;
            _isInitialized = false;

            if (_ssiServo != null)
            {
                // 撤消事件處理
                SensorManager.CountDown("TurnToStateChanged");
                _ssiServo.TurnToStateChanged -= OnTurnToStateChanged;
            }
            _ssiServo = null;
            _ssiFace = null;
        }

        /// <summary>
        /// Only clears the flag. A move already in progress completes, and the sweep then returns
        /// at its next check.
        /// </summary>
        public static void CancelDemoServo()
        {
            _isDemo = false;
        }

        /// <summary>
        /// Needs both the servo and the face interface. The queued lambda runs the whole sweep with
        /// blocking TurnTo calls, so no OnTurnToCompleted is involved and the finally block alone
        /// calls CompleteWorker.
        /// </summary>
        public static bool DemoServo()
        {
            if (!Initialize()) return false;
            try
            {
                if (_ssiServo != null && _ssiFace != null)
                {
                    Action<string> action = new Action<string>((id) =>
                    {
                        // The state-changed handler is detached for the length of the sweep, so
                        // the intermediate moves do not update ServoState or send notifications.
                        // The finally block attaches it again with its matching CountUp, unless
                        // Dispose has dropped the servo meanwhile.
                        _isDemo = true;

                        // 撤消事件處理
                        SensorManager.CountDown("TurnToStateChanged");
                        _ssiServo.TurnToStateChanged -= OnTurnToStateChanged;
                        try
                        {
                            // Both parameter objects are created once and reused for every move,
                            // with only their angles changed between calls.
                            var paramAngle = (Brimeto.Ssi.Interfaces.Servo.ITurnToParameterAngle)_ssiServo.CreateTurnToParameter(Brimeto.Ssi.Interfaces.Servo.TurnToParameterType.Angle);
                            var paramCircle = (Brimeto.Ssi.Interfaces.Servo.ITurnToParameterHorizontalAngle)_ssiServo.CreateTurnToParameter(Brimeto.Ssi.Interfaces.Servo.TurnToParameterType.HorizontalAngle);
                            // Turns horizontally to π/2, changes face, turns to π/2 again and
                            // changes face once more before the spherical sweep.
                            paramCircle.HorizontalAngle = DEGREES90;
                            _ssiServo.TurnTo(paramCircle);
                            // After each move, the sweep returns if CancelDemoServo or Dispose has
                            // cleared the flag. The finally block still restores the handler.
                            if (!_isDemo) return;

                            _ssiFace.ChangeFace();
                            paramCircle.HorizontalAngle = DEGREES90;
                            _ssiServo.TurnTo(paramCircle);
                            if (!_isDemo) return;

                            _ssiFace.ChangeFace();
                            if (!_isDemo) return;

                            // SphericalAngles takes horizontal first, then vertical. The sweep
                            // visits (0, 3π/2), (π/2, π/4), (π, 3π/4), (3π/2, π/4), (2π, 3π/4) and
                            // ends at (0, π/2).
                            paramAngle.Angles = new Brimeto.Ssi.SphericalAngles(0, DEGREES270);
                            _ssiServo.TurnTo(paramAngle);
                            if (!_isDemo) return;

                            paramAngle.Angles = new Brimeto.Ssi.SphericalAngles(DEGREES90, DEGREES45);
                            _ssiServo.TurnTo(paramAngle);
                            if (!_isDemo) return;

                            paramAngle.Angles = new Brimeto.Ssi.SphericalAngles(DEGREES180, DEGREES135);
                            _ssiServo.TurnTo(paramAngle);
                            if (!_isDemo) return;

                            paramAngle.Angles = new Brimeto.Ssi.SphericalAngles(DEGREES270, DEGREES45);
                            _ssiServo.TurnTo(paramAngle);
                            if (!_isDemo) return;

                            paramAngle.Angles = new Brimeto.Ssi.SphericalAngles(DEGREES360, DEGREES135);
                            _ssiServo.TurnTo(paramAngle);
                            if (!_isDemo) return;

                            paramAngle.Angles = new Brimeto.Ssi.SphericalAngles(0, DEGREES90);
                            _ssiServo.TurnTo(paramAngle);
                            if (!_isDemo) return;
                        }
                        catch
                        {
                        }
                        finally
                        {
                            // Called exactly once whichever way the sweep ends, whether it
                            // completes, is cancelled or throws. Any exception from a move is
                            // swallowed by the empty catch above.
                            SensorManager.CompleteWorker();

                            // 註冊事件處理
                            // A Dispose during the sweep has dropped the servo and its handler.
                            if (_ssiServo != null)
                            {
                                SensorManager.CountUp("TurnToStateChanged");
                                _ssiServo.TurnToStateChanged += OnTurnToStateChanged;
                            }
                            // Cleared here as well, so the flag does not stay set after a sweep
                            // that completed without being cancelled.
                            _isDemo = false;
                        }
                    });
                    // DemoServo returns as soon as the sweep is handed to the queue, before any
                    // movement.
                    SensorManager.Enqueue(action, postponed: true);
                    return true;
                }
            }
            catch
            {
            }
            return false;
        }
        #endregion
        #region Public Functions (定向擺鏡)

        /// <summary>
        /// Absolute horizontal turn. The parameter is built on the calling thread and captured by
        /// the lambda. The callback travels as the async state that OnTurnToCompleted reads. If
        /// BeginTurnTo throws, the catch calls CompleteWorker itself because no completion will
        /// follow, and the callback is not run on that path.
        /// </summary>
        public static bool TurnToHorizontal(double ha, Action callback = null)
        {
            if (!Initialize()) return false;
            try
            {
                if (_ssiServo != null)
                {
                    var param = (Brimeto.Ssi.Interfaces.Servo.ITurnToParameterHorizontalAngle)_ssiServo.CreateTurnToParameter(Brimeto.Ssi.Interfaces.Servo.TurnToParameterType.HorizontalAngle);
                    param.HorizontalAngle = ha;
                    Action<string> action = new Action<string>((id) =>
                    {
                        try
                        {
                            Logger.Info(string.Format("BeginTurnTo() : Turn=[{0}], Angle=[{1}]", Brimeto.Ssi.Interfaces.Servo.TurnToParameterType.HorizontalAngle, ha));
                            _ssiServo.BeginTurnTo(param, OnTurnToCompleted, callback);
                        }
                        catch (Exception ex)
                        {
                            SensorManager.CompleteWorker();
                            SensorManager.ErrorExt(ex, "BeginTurnTo()");
                        }
                    });
                    SensorManager.Enqueue(action, postponed: true);
                    return true;
                }
            }
            catch (Exception ex)
            {
                SensorManager.ErrorExt(ex);
            }
            return false;
        }

        /// <summary>
        /// Relative horizontal move. The idle angles are read when the queued action runs, not when
        /// this method is called. For example, an idle horizontal angle of 1.0 and ha of 0.2 give a
        /// target of 1.2. The log line shows the offset, not the target. Without an idle-angle
        /// interface, nothing moves, but the worker is completed and the callback still runs.
        /// </summary>
        public static bool MoveHorizontal(double ha, Action callback = null)
        {
            if (!Initialize()) return false;
            try
            {
                if (_ssiServo != null)
                {
                    Action<string> action = new Action<string>((id) =>
                    {
                        try
                        {
                            var idle = SensorManager.GetInterface<Brimeto.Ssi.Interfaces.TotalStation.ISsiIdleAngles>();
                            if (idle != null)
                            {
                                var param = (Brimeto.Ssi.Interfaces.Servo.ITurnToParameterHorizontalAngle)_ssiServo.CreateTurnToParameter(Brimeto.Ssi.Interfaces.Servo.TurnToParameterType.HorizontalAngle);
                                param.HorizontalAngle = idle.GetIdleAngles().HorizontalAngle + ha;
                                Logger.Info(string.Format("BeginTurnTo() : Turn=[{0}], Angle=[{1}]", Brimeto.Ssi.Interfaces.Servo.TurnToParameterType.HorizontalAngle, ha));
                                _ssiServo.BeginTurnTo(param, OnTurnToCompleted, callback);
                            }
                            else
                            {
                                SensorManager.CompleteWorker();
                                callback?.Invoke();
                            }
                        }
                        catch (Exception ex)
                        {
                            SensorManager.CompleteWorker();
                            SensorManager.ErrorExt(ex, "BeginTurnTo()");
                        }
                    });
                    SensorManager.Enqueue(action, postponed: true);
                    return true;
                }
            }
            catch (Exception ex)
            {
                SensorManager.ErrorExt(ex);
            }
            return false;
        }

        /// <summary>
        /// Absolute vertical turn. It works like TurnToHorizontal but uses a vertical-angle
        /// parameter.
        /// </summary>
        public static bool TurnToVertical(double va, Action callback = null)
        {
            if (!Initialize()) return false;
            try
            {
                if (_ssiServo != null)
                {
                    var param = (Brimeto.Ssi.Interfaces.Servo.ITurnToParameterVerticalAngle)_ssiServo.CreateTurnToParameter(Brimeto.Ssi.Interfaces.Servo.TurnToParameterType.VerticalAngle);
                    param.VerticalAngle = va;
                    Action<string> action = new Action<string>((id) =>
                    {
                        try
                        {
                            Logger.Info(string.Format("BeginTurnTo() : Turn=[{0}], Angle=[{1}]", Brimeto.Ssi.Interfaces.Servo.TurnToParameterType.VerticalAngle, va));
                            _ssiServo.BeginTurnTo(param, OnTurnToCompleted, callback);
                        }
                        catch (Exception ex)
                        {
                            SensorManager.CompleteWorker();
                            SensorManager.ErrorExt(ex, "BeginTurnTo()");
                        }
                    });
                    SensorManager.Enqueue(action, postponed: true);
                    return true;
                }
            }
            catch (Exception ex)
            {
                SensorManager.ErrorExt(ex);
            }
            return false;
        }

        /// <summary>
        /// Relative vertical move from the idle vertical angle. For example, idle 1.5 and va −0.1
        /// give 1.4. It falls back as MoveHorizontal does when no idle-angle interface exists.
        /// </summary>
        public static bool MoveVertical(double va, Action callback = null)
        {
            if (!Initialize()) return false;
            try
            {
                if (_ssiServo != null)
                {
                    Action<string> action = new Action<string>((id) =>
                    {
                        try
                        {
                            var idle = SensorManager.GetInterface<Brimeto.Ssi.Interfaces.TotalStation.ISsiIdleAngles>();
                            if (idle != null)
                            {
                                var param = (Brimeto.Ssi.Interfaces.Servo.ITurnToParameterVerticalAngle)_ssiServo.CreateTurnToParameter(Brimeto.Ssi.Interfaces.Servo.TurnToParameterType.VerticalAngle);
                                param.VerticalAngle = idle.GetIdleAngles().VerticalAngle + va;
                                Logger.Info(string.Format("BeginTurnTo() : Turn=[{0}], Angle=[{1}]", Brimeto.Ssi.Interfaces.Servo.TurnToParameterType.VerticalAngle, va));
                                _ssiServo.BeginTurnTo(param, OnTurnToCompleted, callback);
                            }
                            else
                            {
                                SensorManager.CompleteWorker();
                                callback?.Invoke();
                            }
                        }
                        catch (Exception ex)
                        {
                            SensorManager.CompleteWorker();
                            SensorManager.ErrorExt(ex, "BeginTurnTo()");
                        }
                    });
                    SensorManager.Enqueue(action, postponed: true);
                    return true;
                }
            }
            catch (Exception ex)
            {
                SensorManager.ErrorExt(ex);
            }
            return false;
        }

        /// <summary>
        /// Reads the limit from a newly created vertical parameter and does not move the servo.
        /// Returns NaN when initialization fails, no servo exists, or the lookup throws.
        /// </summary>
        public static double GetMaxVertical()
        {
            if (!Initialize()) return double.NaN;
            try
            {
                if (_ssiServo != null)
                {
                    var param = (Brimeto.Ssi.Interfaces.Servo.ITurnToParameterVerticalAngle)_ssiServo.CreateTurnToParameter(Brimeto.Ssi.Interfaces.Servo.TurnToParameterType.VerticalAngle);
                    return param.MaxLimitVerticalAngle;
                }
            }
            catch (Exception ex)
            {
                SensorManager.ErrorExt(ex);
            }
            return double.NaN;
        }

        /// <summary>
        /// Same as GetMaxVertical but reads the lower limit, with the same NaN cases.
        /// </summary>
        public static double GetMinVertical()
        {
            if (!Initialize()) return double.NaN;
            try
            {
                if (_ssiServo != null)
                {
                    var param = (Brimeto.Ssi.Interfaces.Servo.ITurnToParameterVerticalAngle)_ssiServo.CreateTurnToParameter(Brimeto.Ssi.Interfaces.Servo.TurnToParameterType.VerticalAngle);
                    return param.MinLimitVerticalAngle;
                }
            }
            catch (Exception ex)
            {
                SensorManager.ErrorExt(ex);
            }
            return double.NaN;
        }

        /// <summary>
        /// Converts pixel[0] and pixel[1] to angles through VisionManager.Container. A null or
        /// too-short array throws and yields false. No completion callback is passed on.
        /// </summary>
        public static bool TurnToPixel(double[] pixel)
        {
            if (VisionManager.Container == null) return false;
            try
            {
                var sph = VisionManager.Container.PixelToAngles(pixel[0], pixel[1]);
                return TurnToAngles(sph.HorizontalAngle, sph.VerticalAngle);
            }
            catch (Exception)
            {
            }
            return false;
        }

        /// <summary>
        /// Index 0 is horizontal and index 1 is vertical. A null or too-short array yields false
        /// instead of throwing.
        /// </summary>
        public static bool TurnToAngles(double[] hava, Action callback = null)
        {
            try
            {
                return TurnToAngles(hava[0], hava[1], callback);
            }
            catch (Exception)
            {
            }
            return false;
        }

        /// <summary>
        /// Absolute turn on both axes at once through an Angle parameter. Completion and failure
        /// follow the same path as TurnToHorizontal.
        /// </summary>
        public static bool TurnToAngles(double ha, double va, Action callback = null)
        {
            if (!Initialize()) return false;
            try
            {
                if (_ssiServo != null)
                {
                    var param = (Brimeto.Ssi.Interfaces.Servo.ITurnToParameterAngle)_ssiServo.CreateTurnToParameter(Brimeto.Ssi.Interfaces.Servo.TurnToParameterType.Angle);
                    param.Angles = new Brimeto.Ssi.SphericalAngles(ha, va);
                    Action<string> action = new Action<string>((id) =>
                    {
                        try
                        {
                            Logger.Info(string.Format("BeginTurnTo() : Turn=[{0}], Angle=[{1},{2}]", Brimeto.Ssi.Interfaces.Servo.TurnToParameterType.Angle, ha, va));
                            _ssiServo.BeginTurnTo(param, OnTurnToCompleted, callback);
                        }
                        catch (Exception ex)
                        {
                            SensorManager.CompleteWorker();
                            SensorManager.ErrorExt(ex, "BeginTurnTo()");
                        }
                    });
                    SensorManager.Enqueue(action, postponed: true);
                    return true;
                }
            }
            catch (Exception ex)
            {
                SensorManager.ErrorExt(ex);
            }
            return false;
        }

        /// <summary>
        /// While the face change is in flight, ServoState reads Failed. OnChangeFaceCompleted sets
        /// it back to Completed. The face interface is passed as async state so the handler can
        /// call EndChangeFace on it.
        /// </summary>
        public static bool ChangeFace()
        {
            if (!Initialize()) return false;
            try
            {
                if (_ssiFace != null)
                {
                    Action<string> action = new Action<string>((id) =>
                    {
                        try
                        {
                            Logger.Info("BeginChangeFace()");
                            ServoState = Brimeto.Ssi.Interfaces.Servo.TurnToState.Failed;
                            Logger.Info(string.Format("State : Type=[TurnToState], State=[{0}]", ServoState));
                            _ssiFace.BeginChangeFace(OnChangeFaceCompleted, _ssiFace);
                        }
                        catch (Exception ex)
                        {
                            SensorManager.CompleteWorker();
                            SensorManager.ErrorExt(ex, "BeginChangeFace()");
                        }
                    });
                    SensorManager.Enqueue(action, postponed: true);
                    return true;
                }
            }
            catch (Exception ex)
            {
                SensorManager.ErrorExt(ex);
            }
            return false;
        }
        #endregion
        #region Private Functions

        /// <summary>
        /// The callback comes from AsyncState. The finally block sends the finished event,
        /// completes the worker and runs the callback even when EndTurnTo throws. It also runs them
        /// when Dispose has already dropped the servo, in which case EndTurnTo is skipped.
        /// </summary>
        private static void OnTurnToCompleted(IAsyncResult ar)
        {
            var callback = ar.AsyncState as Action;
            try
            {
                if (_ssiServo != null)
                {
                    _ssiServo.EndTurnTo(ar);
                    Logger.Info("EndTurnTo()");
                }
            }
            catch (Exception ex)
            {
                SensorManager.ErrorExt(ex, "EndTurnTo()");
            }
            finally
            {
                App.SendToolsEvent(MessageDefine.MessageCode.SSI_EDM_TURNTO_FINISHED, true, null);
                SensorManager.CompleteWorker();
                callback?.Invoke();
            }
        }

        /// <summary>
        /// ServoState is set to Completed before EndChangeFace, so it reads Completed even when
        /// ending the change throws.
        /// </summary>
        private static void OnChangeFaceCompleted(IAsyncResult ar)
        {
            try
            {
                var face = ar.AsyncState as Brimeto.Ssi.Interfaces.TotalStation.ISsiFace;
                if (face != null)
                {
                    ServoState = Brimeto.Ssi.Interfaces.Servo.TurnToState.Completed;
                    Logger.Info(string.Format("State : Type=[TurnToState], State=[{0}]", ServoState));
                    face.EndChangeFace(ar);
                    Logger.Info("EndChangeFace()");
                }
            }
            catch (Exception ex)
            {
                // For this end-stop message, the handler turns to the opposite horizontal side,
                // current horizontal + π normalized. The vertical target is 2.82 when the current
                // vertical angle exceeds π, otherwise 4. For example, a current (1.0, 3.5) becomes
                // (Normalize(1.0 + π), 2.82). The finally block runs after this blocking turn.
                if (ex.Message.Contains("Servo on vertical end stop.() "))
                {
                    var param = (Brimeto.Ssi.Interfaces.Servo.ITurnToParameterAngle)_ssiServo.CreateTurnToParameter(Brimeto.Ssi.Interfaces.Servo.TurnToParameterType.Angle);
                    if (AngleManager.Current.VerticalAngle > Math.PI)
                    {
                        param.Angles = new Brimeto.Ssi.SphericalAngles(Melvovex.Calc.AngUtil.Normalize(AngleManager.Current.HorizontalAngle + Math.PI), 2.82);
                    }
                    else
                    {
                        param.Angles = new Brimeto.Ssi.SphericalAngles(Melvovex.Calc.AngUtil.Normalize(AngleManager.Current.HorizontalAngle + Math.PI), 4);
                    }
                    _ssiServo.TurnTo(param);
                }
                else
                {
                    SensorManager.ErrorExt(ex, "EndChangeFace()");
                }
            }
            finally
            {
                App.SendToolsEvent(MessageDefine.MessageCode.SSI_EDM_CHANGE_FACE_FINISHED, true, null);
                SensorManager.CompleteWorker();
            }
        }

        /// <summary>
        /// Runs on each servo state event while attached. It stores the new state and forwards it
        /// to SensorManager subscribers.
        /// </summary>
        private static void OnTurnToStateChanged(object sender, Brimeto.Ssi.Interfaces.Servo.TurnToStateChangedEventArgs e)
        {
            Logger.Info(string.Format("State : Type=[TurnToState], State=[{0}]", e.TurnToState));
            ServoState = e.TurnToState;
            SensorManager.Notify(SensorEventType.TurnToState, e.TurnToState);
        }
        #endregion
    }
}
