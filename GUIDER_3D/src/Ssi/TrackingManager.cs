/*
 * Drives a sensor's tracking through the ISsiTracking interface taken from SensorManager, and
 * turns its events into application notifications. Initialize fetches the interface once a valid
 * sensor and a connection exist. StartTracking queues work through SensorManager.Enqueue that
 * attaches two handlers and starts tracking in the given mode. IsTracking changes only in the
 * state-change handler or in the stop paths, so the Boolean results of the start and stop methods
 * only say whether work was queued. The stop paths detach the handlers and count down
 * SensorManager counters in finally blocks, and Dispose queues a stop that also releases the
 * interface.
 */
using System;

using Brimeto.Ssi.Interfaces.TotalStation.Observations;
using ConnectionState = Brimeto.Ssi.Connection.ConnectionState;

namespace ProjectSally.Ssi
{
    public static class TrackingManager
    {
        /// <summary>
        /// 속성 및 필드
        /// </summary>
        private static ISsiTracking _ssiTracking = null;
        private static bool _isInitialized = false;                                            // 클래스 초기화 여부 [20200123: 완료]
        /// <summary>
        /// Keeps the handlers from being attached twice when start work runs again with no stop in
        /// between.
        /// </summary>
        private static bool _isSubscribed = false;
        public static bool IsTracking { get; private set; } = false;                           // 트래킹 시작 여부 [20200123: 완료]

        /// <summary>
        /// If the sensor is invalid, there is no connection, or initialization already succeeded,
        /// this returns the cached flag unchanged. So it stays true after the connection drops, and
        /// it stays false with no retry until the sensor is connected. A null interface or a thrown
        /// exception leaves the flag false, so the next call tries again.
        /// </summary>
        public static bool Initialize()
        {
            if (!SensorManager.IsValidSensor || !ConnectionManager.IsConnected || _isInitialized) return _isInitialized;

            try
            {
                _ssiTracking = SensorManager.GetInterface<ISsiTracking>();
                if (_ssiTracking != null)
                {
                    _isInitialized = true;
                }
            }
            catch (Exception ex) { SensorManager.ErrorExt(ex); }

            return _isInitialized;
        }

        /// <summary>
        /// 트래킹 시작
        /// </summary>
        /// <param name="mode">트래킹 모드 (Default : MarkerMode)</param>
        /// <returns></returns>
        public static bool StartTracking(TrackingMode mode = TrackingMode.MarkerMode)
        {
            // Starting needs a successful Initialize, but stopping does not.
            if (!Initialize()) return false;

            try
            {
                // IsTracking is checked here and again inside the queued work, because the state
                // handler can change it between queuing and execution.
                if (_ssiTracking != null && !IsTracking)
                {
                    SensorManager.Enqueue(delegate
                    {
                        if (IsTracking) return;

                        try
                        {
                            if (!_isSubscribed)
                            {
                                // The counters go up before the handlers are attached, and every stop
                                // path counts them down again, so each subscription is matched by exactly one
                                // CountDown pair.
                                SensorManager.CountUp("TrackingStateChanged");
                                SensorManager.CountUp("NewTrackingObservations");

                                _ssiTracking.TrackingStateChanged += OnTrackingStateChanged;
                                _ssiTracking.NewTrackingObservations += OnNewTrackingObservations;
                                _isSubscribed = true;
                            }
                            Melvovex.Logger.Info(string.Format("StartTracking() : TrackingMode=[{0}]", mode));
                            // IsTracking is not set here; it becomes true only when the state
                            // handler later receives InTolerance.
                            _ssiTracking.StartTracking(mode);
                        } 
                        catch (Exception ex) 
                        {
                            SensorManager.ErrorExt(ex, "StartTracking()");

                            // Rolls back the counters and the subscription, so a later
                            // StartTracking attaches the handlers again.
                            _isSubscribed = false;
                            SensorManager.CountDown("TrackingStateChanged");
                            SensorManager.CountDown("NewTrackingObservations");

                            _ssiTracking.TrackingStateChanged -= OnTrackingStateChanged;
                            _ssiTracking.NewTrackingObservations -= OnNewTrackingObservations;
                        }                  
                    }, false, false);

                    // True means the work was queued, not that the device started tracking.
                    return true;
                }
            }
            catch (Exception ex) { SensorManager.ErrorExt(ex); }

            return false;
        }

        /// <summary>
        /// 트래킹 종료 => 장비 키면 무조건 돌아감
        /// </summary>
        /// <returns></returns>
        public static bool StopTracking(bool isDispose = false)
        {
            // Unlike StartTracking, this does not call Initialize; it only needs the interface to
            // have been fetched already.
            if (!SensorManager.IsValidSensor || !ConnectionManager.IsConnected) return false;

            try
            {
                if (_ssiTracking != null)
                {
                    SensorManager.Enqueue(delegate
                    {
                        try
                        {
                            // A stop request while not tracking makes no device call, but the
                            // finally block still runs.
                            if (IsTracking)
                            {
                                Melvovex.Logger.Info("StopTracking()");

                                // Mock 여부 확인
                                if (SensorManager.ConnectionState != ConnectionState.Connected)
                                {
                                    // When SensorManager does not report Connected, no device call
                                    // is made. Instead the method logs, clears IsTracking and
                                    // raises the same OutsideTolerance notification that the state
                                    // handler would raise.
                                    Melvovex.Logger.Info(string.Format("State : Type=[Tracking], State=[{0}]", TrackingState.OutsideTolerance));
                                    IsTracking = false;
                                    SensorManager.Notify(SensorEventType.TrackingState, TrackingState.OutsideTolerance);
                                }
                                else
                                {
                                    // IsTracking is left unchanged on this path.
                                    _ssiTracking.StopTracking();
                                }
                            }
                        } 
                        catch (Exception ex) { SensorManager.ErrorExt(ex, "StopTracking()"); }
                        finally
                        {
                            // This runs after every queued stop, whether or not tracking was
                            // active, so handlers are detached and counters counted down each
                            // time.
                            if (_ssiTracking != null)
                            {
                                SensorManager.CountDown("TrackingStateChanged");
                                SensorManager.CountDown("NewTrackingObservations");

                                _ssiTracking.TrackingStateChanged -= OnTrackingStateChanged;
                                _ssiTracking.NewTrackingObservations -= OnNewTrackingObservations;
                                _isSubscribed = false;
                            }

                            // Dispose relies on this to release the interface after the handlers
                            // are removed from it.
                            if (isDispose) _ssiTracking = null;
                        }
                    }, false, false);

                    return true;
                }
            } 
            catch (Exception ex) { SensorManager.ErrorExt(ex); }

            return false;
        }

        /// <summary>
        /// Unlike StopTracking, this checks IsTracking before queuing, calls the device no matter
        /// what SensorManager.ConnectionState reports, and passes true as the last Enqueue
        /// argument. When not tracking, nothing is queued and it still returns true.
        /// </summary>
        public static bool ForceStopTracking()
        {
            if (!SensorManager.IsValidSensor || !ConnectionManager.IsConnected) return false;

            try
            {
                if (_ssiTracking != null)
                {
                    if (IsTracking)
                    {
                        SensorManager.Enqueue(delegate {
                            try
                            {
                                Melvovex.Logger.Info("StopTracking()");
                                _ssiTracking.StopTracking();
                            } 
                            catch (Exception ex) 
                            { 
                                // IsTracking is cleared directly only when the device call throws;
                                // otherwise it waits for a state event.
                                IsTracking = false;
                                SensorManager.ErrorExt(ex, "StopTracking()"); 
                            } 
                            finally
                            {
                                // 사용된 이벤트 제거
                                if (_ssiTracking != null)
                                {
                                    SensorManager.CountDown("TrackingStateChanged");
                                    SensorManager.CountDown("NewTrackingObservations");

                                    _ssiTracking.TrackingStateChanged -= OnTrackingStateChanged;
                                    _ssiTracking.NewTrackingObservations -= OnNewTrackingObservations;
                                    _isSubscribed = false;
                                }
                            }
                        }, false, true);
                    }

                    return true;
                }
            }
            catch (Exception ex) { SensorManager.ErrorExt(ex); }

            return false;
        }

        /// <summary>
        /// _isInitialized is cleared first so that a later Initialize fetches the interface again.
        /// If the sensor is invalid or disconnected, StopTracking returns false without queuing
        /// anything, and the interface reference is kept.
        /// </summary>
        public static void Dispose()
        {
            _isInitialized = false;
            StopTracking(true);
        }

        /// <summary>
        /// 트래킹 상태 변경 이벤트
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void OnTrackingStateChanged(object sender, TrackingStateChangedEventArgs e)
        {
            Melvovex.Logger.Info(string.Format("State : Type=[Tracking], State=[{0}]", e.TrackingState));
            // Every state other than InTolerance, such as OutsideTolerance, sets IsTracking to
            // false, which lets StartTracking queue again.
            IsTracking = e.TrackingState == TrackingState.InTolerance;
            SensorManager.Notify(SensorEventType.TrackingState, e.TrackingState);
        }

        /// <summary>
        /// 트래킹 새로운 측정값 변경 이벤트
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void OnNewTrackingObservations(object sender, TrackingObservationsEventArgs e)
        {
            try
            {
                IObservationContainer observationContainer = e.GetMeasurement();
                // The notified container comes from a second GetMeasurement call; the values below
                // are read from the first one.
                SensorManager.Notify(SensorEventType.TrackingObservation, e.GetMeasurement());

                // NaN marks a value the measurement did not contain.
                double hz = double.NaN;
                double v = double.NaN;
                double sd = double.NaN;
                double prec = double.NaN;

                IAngleObservation angleObservation = observationContainer.GetObservation<IAngleObservation>();
                if (angleObservation != null)
                {
                    hz = angleObservation.Angles.HorizontalAngle;
                    v = angleObservation.Angles.VerticalAngle;
                }
                IDistanceObservation distanceObservation = observationContainer.GetObservation<IDistanceObservation>();
                if (distanceObservation != null)
                {
                    sd = distanceObservation.SlopeDistance;
                }
                IDistancePrecisionObservation distancePrecisionObservation = observationContainer.GetObservation<IDistancePrecisionObservation>();
                if (distancePrecisionObservation != null)
                {
                    prec = distancePrecisionObservation.SlopeDistancePrecision;
                }

                // Only the two angles are required. For example, angles with no distance give {hz,
                // v, NaN, NaN}; a missing horizontal or vertical angle sends nothing.
                if (!double.IsNaN(hz) && !double.IsNaN(v))
                {
                    // The array order is horizontal angle, vertical angle, slope distance,
                    // distance precision.
                    App.SendToolsEvent(MessageDefine.MessageCode.R麯COWORD_TREE_POSITION, false, new double[] { hz, v, sd, prec });
                }
            } 
            catch (Exception ex) { SensorManager.ErrorExt(ex); }
        }
    }
}
