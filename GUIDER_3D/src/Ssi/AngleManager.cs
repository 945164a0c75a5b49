/*
 * Keeps the instrument's latest horizontal and vertical angles and adjusts its horizontal angle
 * offset. Initialize fetches the idle-angle interface and attaches OnIdleAnglesChanged, and the
 * start and stop methods queue their sensor calls on SensorManager's queue. Each streamed reading
 * updates Current and is forwarded to the tools event and to SensorManager.Notify. The offset
 * methods also queue their sensor calls, so a true result means only that the job was queued.
 * Dispose detaches the handler and releases the interface, so the next Initialize fetches it
 * again.
 */
using Melvovex;
using MessageDefine;
using System;
using Brimeto.Ssi;
using Brimeto.Ssi.Interfaces;
using Brimeto.Ssi.Interfaces.TotalStation;

namespace ProjectSally.Ssi
{
    public static class AngleManager
    {
        /// <summary>
        /// Set by SetStationSetupComplete and by SetHorizontalAngle's isStationSetup argument, and
        /// cleared by ChangeHorizontalOffset. It changes before the queued offset job runs, so it
        /// does not show whether that job succeeded.
        /// </summary>
        public static bool IsStationSetupCompleted { get; private set; }
        public static bool IsEnalbeToolsEvent { get; set; }

        public static SphericalAngles Current { get; private set; }

        /// <summary>
        /// Null until Initialize runs while connected, and cleared again by the dispose path.
        /// </summary>
        static ISsiIdleAngles _ssiIdleAngles;

        /// <summary>
        /// Returns false without touching the field when the sensor is invalid or the link is down.
        /// The null check keeps the handler and its CountUp from being added twice; the dispose
        /// path makes the matching CountDown.
        /// </summary>
        static bool Initialize()
        {
            if (!SensorManager.IsValidSensor || !ConnectionManager.IsConnected)
                return false;

            if (_ssiIdleAngles == null)
            {
                _ssiIdleAngles = SensorManager.GetInterface<ISsiIdleAngles>();
                SensorManager.CountUp(nameof(ISsiIdleAngles.IdleAnglesChanged));
                _ssiIdleAngles.IdleAnglesChanged += OnIdleAnglesChanged;
            }

            return true;
        }

        public static void Dispose()
        {
            StopIdleAnglesStream(isDispose: true);
        }

        public static void StartIdleAnglesStream()
        {
            if (!Initialize())
                return;

            try
            {
                // Starting is requested only from Stopped, so calls made in any other state queue
                // nothing.
                if (_ssiIdleAngles != null && _ssiIdleAngles.CurrentStreamingState == StreamingState.Stopped)
                {
                    // The sensor call runs later on the queue, so its failures are logged inside
                    // the job and never reach this caller.
                    SensorManager.Enqueue((id) =>
                    {
                        try
                        {
                            Logger.Info($"{nameof(ISsiIdleAngles.StartStreamingIdleAngles)}()");
                            _ssiIdleAngles.StartStreamingIdleAngles();
                        }
                        catch (Exception exp)
                        {
                            SensorManager.ErrorExt(exp, $"{nameof(ISsiIdleAngles.StartStreamingIdleAngles)}()");
                        }
                    });
                }
            }
            catch (Exception exp)
            {
                SensorManager.ErrorExt(exp);
            }
        }
        public static void StopIdleAnglesStream()
            => StopIdleAnglesStream(isDispose: false);

        static void StopIdleAnglesStream(bool isDispose)
        {
            // Dispose does not call Initialize, so it only detaches a handler that is already
            // attached, even after the connection has been lost.
            if (!isDispose && !Initialize())
                return;

            // The handler is detached now, before the queued stop runs, so readings raised after
            // this point no longer reach OnIdleAnglesChanged.
            if (isDispose && _ssiIdleAngles != null)
            {
                SensorManager.CountDown(nameof(ISsiIdleAngles.IdleAnglesChanged));
                _ssiIdleAngles.IdleAnglesChanged -= OnIdleAnglesChanged;
            }

            try
            {
                if (_ssiIdleAngles != null && _ssiIdleAngles.CurrentStreamingState == StreamingState.Streaming)
                {
                    SensorManager.Enqueue((id) =>
                    {
                        try
                        {
                            Logger.Info($"{nameof(ISsiIdleAngles.StopStreamingIdleAngles)}()");
                            _ssiIdleAngles.StopStreamingIdleAngles();
                        }
                        catch (Exception exp)
                        {
                            SensorManager.ErrorExt(exp, $"{nameof(ISsiIdleAngles.StopStreamingIdleAngles)}()");
                        }
                        finally
                        {
                            // The queued job still reads the field, so on dispose it is cleared
                            // only after the stop call. The other branches clear it at once
                            // because nothing is queued.
                            if (isDispose)
                                _ssiIdleAngles = null;
                        }
                    });
                }
                else
                {
                    if (isDispose)
                        _ssiIdleAngles = null;
                }
            }
            catch (Exception exp)
            {
                SensorManager.ErrorExt(exp);
                if (isDispose)
                    _ssiIdleAngles = null;
            }
        }

        /// <summary>
        /// Moves the offset by toAngle minus currentAngle; for example, offset 10, current 100 and
        /// to 90 give 10 - 100 + 90 = 0. Returns false when the link is down, the interface is
        /// missing or queuing throws.
        /// </summary>
        public static bool SetHorizontalAngle(double currentAngle, double toAngle, bool isStationSetup = false)
        {
            if (!SensorManager.IsValidSensor || !ConnectionManager.IsConnected)
                return false;

            try
            {
                IsStationSetupCompleted = isStationSetup;

                var ori = SensorManager.GetInterface<ISsiHorizontalAngleAdjustment>();
                if (ori != null)
                {
                    SensorManager.Enqueue((id) =>
                    {
                        try
                        {
                            // The offset is read inside the job, just before it is written, so it
                            // builds on whatever earlier queued adjustments left.
                            var offset = ori.GetHorizontalAngleOffset();

                            Logger.Info($"{nameof(ISsiHorizontalAngleAdjustment.SetHorizontalAngleOffset)}() : Offset=[{offset}], Current=[{currentAngle}], To=[{toAngle}]");

                            ori.SetHorizontalAngleOffset(-currentAngle + offset + toAngle);
                        }
                        catch (Exception exp)
                        {
                            SensorManager.ErrorExt(exp, $"{nameof(ISsiHorizontalAngleAdjustment.SetHorizontalAngleOffset)}()");
                        }
                    });

                    return true;
                }
            }
            catch (Exception exp)
            {
                SensorManager.ErrorExt(exp);
            }

            return false;
        }

        /// <summary>
        /// Lowers the offset by diffAngle, so offset 5 and diffAngle 2 give 3, and marks the
        /// station setup as incomplete.
        /// </summary>
        public static bool ChangeHorizontalOffset(double diffAngle)
        {
            if (!SensorManager.IsValidSensor || !ConnectionManager.IsConnected)
                return false;

            try
            {
                IsStationSetupCompleted = false;

                var ori = SensorManager.GetInterface<ISsiHorizontalAngleAdjustment>();
                if (ori != null)
                {
                    SensorManager.Enqueue((id) =>
                    {
                        try
                        {
                            var ssiIdleAngles = SensorManager.GetInterface<ISsiIdleAngles>();
                            // If the idle-angle interface is not available when the job runs, the
                            // offset is left unchanged, although the method has already returned
                            // true.
                            if (ssiIdleAngles != null)
                            {
                                var offset = ori.GetHorizontalAngleOffset();

                                Logger.Info($"{nameof(ChangeHorizontalOffset)}() : Offset=[{offset}]");

                                ori.SetHorizontalAngleOffset(offset - diffAngle);
                            }
                        }
                        catch (Exception exp)
                        {
                            SensorManager.ErrorExt(exp, $"{nameof(ChangeHorizontalOffset)}()");
                        }
                    });

                    return true;
                }
            }
            catch (Exception exp)
            {
                SensorManager.ErrorExt(exp);
            }

            return false;
        }

        public static void SetStationSetupComplete()
        {
            IsStationSetupCompleted = true;
        }

        /// <summary>
        /// Current and the SensorManager notification are updated for every reading. The tools
        /// event is sent only while neither measuring nor tracking, and only when enabled.
        /// </summary>
        static void OnIdleAnglesChanged(object sender, IdleAnglesEventArgs e)
        {
            Current = e.Angles;

            if (!MeasurementManager.IsMeasuring && !TrackingManager.IsTracking)
            {
                if (IsEnalbeToolsEvent)
                    App.SendToolsEvent(MessageCode.MC_EVT_ANGLE_UPDATE, false, new double[] { e.Angles.HorizontalAngle, e.Angles.VerticalAngle });
            }

            SensorManager.Notify(SensorEventType.IdleAngles, new HaVaAngles(e.Angles.HorizontalAngle, e.Angles.VerticalAngle));
        }
    }
}
