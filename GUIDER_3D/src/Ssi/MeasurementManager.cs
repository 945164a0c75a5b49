/*
 * Runs one total-station measurement at a time through the sensor work queue and reports its state
 * and result to the rest of the application. Initialize fetches the ISsiMeasurement interface
 * once. StartMeasurement arms a 20-second cancel timer and queues BeginMeasure. The device then
 * reports through OnMeasurementStateChanged and OnMeasureCompleted, and ReleaseMeasurement clears
 * the shared queue id and timer. CancelMeasurement and Dispose stop a running measurement through
 * the cancel queue. Static fields hold all of this state, so the whole application has only this
 * one measurement slot.
 */
using System;
using System.Collections.Generic;
using System.Windows.Threading;
using Melvovex;
using Brimeto.Ssi;
using Brimeto.Ssi.Interfaces.Sensor;
using Brimeto.Ssi.Interfaces.TotalStation.Caching;
using Brimeto.Ssi.Interfaces.TotalStation.Observations;
using Brimeto.Ssi.Interfaces.TotalStation.Targets;
using Melvovex.Shared.Manifest;
using MessageDefine;
using ConnectionState = Brimeto.Ssi.Connection.ConnectionState;

namespace ProjectSally.Ssi
{
    public static class MeasurementManager
    {
        #region Fields

        /// <summary>
        /// Watchdog for a running measurement. Its Tick handler is attached on each start and
        /// detached in ReleaseMeasurement, so it is attached at most once at a time.
        /// </summary>
        private static readonly DispatcherTimer _measurementCancelTimer = new DispatcherTimer(DispatcherPriority.Background);
        private static ISsiMeasurement _ssiMeasurement;
        private static bool _isInitialized = false;

        /// <summary>
        /// Non-empty from a successful enqueue until ReleaseMeasurement runs. While it is set,
        /// StartMeasurement refuses to queue another measurement.
        /// </summary>
        private static string _lastQueueId = string.Empty;

        /// <summary>
        /// Set only by the timeout path, so OnMeasureCompleted can tell a timeout cancel from any
        /// other cancel.
        /// </summary>
        private static bool _internalCancel = false;

        #endregion

        #region Properties

        /// <summary>
        /// Called by Dispose before it resets state and cancels.
        /// </summary>
        public static Action PreDisposeAction { get; set; }

        /// <summary>
        /// Follows the device state: true only while the last reported MeasurementState is
        /// Maintained.
        /// </summary>
        public static bool IsMeasuring { get; private set; }

        #endregion

        #region Methods

        public static bool Initialize()
        {
            // A call while disconnected or without a valid sensor returns the cached flag. That
            // flag is true if an earlier call succeeded and Dispose has not run since.
            if (!SensorManager.IsValidSensor || !ConnectionManager.IsConnected || _isInitialized)
            {
                return _isInitialized;
            }

            try
            {
                // The flag is set only when the interface is non-null, so a null result lets a
                // later call try again.
                _ssiMeasurement = SensorManager.GetInterface<ISsiMeasurement>();
                if (_ssiMeasurement != null)
                {
                    _isInitialized = true;
                }
            }
            catch (Exception e)
            {
                SensorManager.ErrorExt(e);
            }

            return _isInitialized;
        }

        public static bool StartMeasurement(MeasurementType measurementType = MeasurementType.Slope)
        {
            if (!Initialize())
            {
                return false;
            }

            try
            {
                // Starts nothing if a measurement is running or still queued. IsMeasuring only
                // turns true once the device reports it, so the queue id guards the gap before
                // that.
                if (!IsMeasuring && string.IsNullOrEmpty(_lastQueueId) && _ssiMeasurement != null)
                {
                    var settings = CreateMeasurementSettings(measurementType);

                    // The timer starts before the work is queued, so the 20-second limit also
                    // counts time spent waiting in the queue.
                    _measurementCancelTimer.Tick += OnMeasurementCancelTimerTick;
                    _measurementCancelTimer.Interval = TimeSpan.FromMilliseconds(20000); // 타임아웃 (측량시 사용하는 Accept 방식은 타임아웃을 걸지 말것)
                    _measurementCancelTimer.Start();

                    // Returning true means only that the work was queued. The actual result
                    // arrives later through OnMeasureCompleted.
                    _lastQueueId = SensorManager.Enqueue((id) =>
                    {
                        try
                        {
                            Logger.Info($"BeginMeasure() : {nameof(MeasurementType)}=[{measurementType}]");

                            // Paired with a CountDown when the state handler is removed, either in
                            // OnMeasurementStateChanged or in the disconnected branch of
                            // CancelMeasurement.
                            SensorManager.CountUp("MeasurementStateChanged");

                            // The handler is attached before BeginMeasure, so the first state
                            // change is not missed.
                            _ssiMeasurement.MeasurementStateChanged += OnMeasurementStateChanged;
                            _ssiMeasurement.BeginMeasure(settings, OnMeasureCompleted);
                        }
                        catch (Exception e)
                        {
                            SensorManager.ErrorExt(e, "BeginMeasure()");

                            // OnMeasureCompleted will not run, so release what it would release.
                            ReleaseMeasurement();
                        }
                    }, true, false);
                    return true;
                }
            }
            catch (Exception e)
            {
                SensorManager.ErrorExt(e);
            }

            return false;
        }

        public static bool CancelMeasurement(bool isDispose = false)
        {
            // Nothing is queued and false is returned, even with isDispose, so the interface
            // reference is kept while disconnected.
            if (!SensorManager.IsValidSensor || !ConnectionManager.IsConnected)
            {
                return false;
            }

            if (IsMeasuring)
            {
                try
                {
                    if (_ssiMeasurement != null)
                    {
                        // The cancel runs on the sensor's cancel queue. It re-checks the interface
                        // because Dispose may have cleared it before this work runs.
                        SensorManager.EnqueueCancel((id) =>
                        {
                            try
                            {
                                if (_ssiMeasurement == null)
                                {
                                    return;
                                }

                                if (_ssiMeasurement.MeasurementState == MeasurementState.Maintained)
                                {
                                    Logger.Info("CancelMeasure()");

                                    if (SensorManager.ConnectionState == ConnectionState.Connected)
                                    {
                                        // Connected: the device cancels the measurement, which
                                        // leads to a NotMaintained state change and an
                                        // OperationCanceledException in OnMeasureCompleted.
                                        _ssiMeasurement.CancelMeasure();
                                    }
                                    else
                                    {
                                        // 프로퍼티 변경 이벤트는 Queue 밖에서 실행되지 않도록 Queue 안에서 실행되어야 한다. 
                                        Logger.Info($"State : Type=[Measurement], State=[{MeasurementState.NotMaintained}]");

                                        // Disconnected: no device event will come, so this mirrors
                                        // what OnMeasurementStateChanged does for NotMaintained.
                                        IsMeasuring = false;
                                        SensorManager.Notify(SensorEventType.MeasurementState, MeasurementState.NotMaintained);

                                        SensorManager.CountDown("MeasurementStateChanged");
                                        _ssiMeasurement.MeasurementStateChanged -= OnMeasurementStateChanged;
                                    }
                                }

                                if (isDispose)
                                {
                                    _ssiMeasurement = null;
                                }
                            }
                            catch (Exception e)
                            {
                                SensorManager.ErrorExt(e, "CancelMeasure()");
                            }
                        });
                        // True means the cancel was queued, not that it has finished. The finally
                        // block still sends an empty observation first.
                        return true;
                    }
                }
                catch (Exception e)
                {
                    SensorManager.ErrorExt(e);

                    _measurementCancelTimer.Stop();
                    _measurementCancelTimer.Tick -= OnMeasurementCancelTimerTick;
                }
                finally
                {
                    // Runs whenever a measurement was running, so listeners always receive an
                    // empty observation after a cancel request.
                    SensorManager.Notify(SensorEventType.MeasurementObservation, null);
                }
            }

            // Reached when no measurement is running or queuing failed. The interface can then be
            // dropped right away.
            if (isDispose)
            {
                _ssiMeasurement = null;
            }

            return false;
        }

        public static void Dispose()
        {
            // 이벤트를 초기화하기 전에 호출되어야 한다.
            PreDisposeAction?.Invoke();

            // Cleared first, so the next Initialize fetches the interface again.
            _isInitialized = false;
            CancelMeasurement(true);
        }

        private static MeasurementSettings CreateMeasurementSettings(MeasurementType measurementType)
        {
            // The list may stay empty. A precision parameter is added only when the measurement
            // type supports it and the target is a direct reflex one.
            List<IMeasurementParameter> parameters = new List<IMeasurementParameter>();

            if (_ssiMeasurement.IsSupported(measurementType, MeasurementParameterType.DistancePrecision))
            {
                if (TargetsManager.IsDirectReflex)
                {
                    var parameter = (IMeasurementParameterDistancePrecision)_ssiMeasurement.CreateMeasurementParameter(MeasurementParameterType.DistancePrecision);
                    parameter.StandardDeviation = 0.1;
                    parameters.Add(parameter);
                }
            }

            return new MeasurementSettings(measurementType, parameters);
        }

        private static void OnMeasurementStateChanged(object sender, MeasurementStateChangedEventArgs e)
        {

            Logger.Info($"State : Type=[Measurement], State=[{e.MeasurementState}]");

            // Maintained sets true and every other state sets false, and each change is passed on
            // to listeners.
            IsMeasuring = e.MeasurementState == MeasurementState.Maintained;
            SensorManager.Notify(SensorEventType.MeasurementState, e.MeasurementState);

            // The handler detaches itself when the measurement ends, so the next StartMeasurement
            // can attach it again without doubling it.
            if (e.MeasurementState == MeasurementState.NotMaintained)
            {
                SensorManager.CountDown("MeasurementStateChanged");
                _ssiMeasurement.MeasurementStateChanged -= OnMeasurementStateChanged;
            }
        }

        private static void OnMeasureCompleted(IAsyncResult ar)
        {
            try
            {
                if (_ssiMeasurement != null)
                {
                    IObservationContainer observations = _ssiMeasurement.EndMeasure(ar);

                    Logger.Info($"EndMeasure()");

                    SensorManager.Notify(SensorEventType.MeasurementObservation, observations);

                    // NaN marks a value the device did not return.
                    double horizontalAngle = double.NaN;
                    double verticalAngle = double.NaN;
                    double slopeDistance = double.NaN;
         
                    IAngleObservation angleObservation = observations.GetObservation<IAngleObservation>();
                    if (angleObservation != null)
                    {
                        horizontalAngle = angleObservation.Angles.HorizontalAngle;
                        verticalAngle = angleObservation.Angles.VerticalAngle;
                    }
                    IDistanceObservation distanceObservation = observations.GetObservation<IDistanceObservation>();
                    if (distanceObservation != null)
                    {
                        slopeDistance = distanceObservation.SlopeDistance;
                    }
                    // The result is sent only when both angles exist. The distance may still be
                    // NaN; for example, angles 1.2 and 1.5 with no distance observation give {1.2,
                    // 1.5, NaN}.
                    if (!double.IsNaN(horizontalAngle) && !double.IsNaN(verticalAngle))
                    {
                        double[] datas = new double[] { horizontalAngle, verticalAngle, slopeDistance };
                        App.SendToolsEvent(MessageCode.MC_S_SENSOR_3D_SUB_SENSOR_MEASURE_RESULT, false, datas);
                    }

                }
                else
                {
                    // The interface was cleared while the measurement ran, for example by Dispose,
                    // so EndMeasure cannot be called and a failure is reported.
                    SensorManager.ErrorExt(null, "EndMeasure()");
                    SensorManager.Notify(SensorEventType.MeasurementObservation, null);

                    App.SendToolsEvent(MessageCode.MC_S_SENSOR_3D_SUB_SENSOR_MEASURE_FAIL, true, null);
                }
            }
            catch (Exception e)
            {
                // These three exceptions are expected measurement outcomes and are logged as
                // warnings. Any other exception goes to ErrorExt.
                if (e is Brimeto.Ssi.OperationCanceledException || e is NoTargetException || e is InvalidMeasurementException)
                {
                    Logger.Warning(e.Message);
                    Logger.Info("EndMeasure()");

                    if(e is Brimeto.Ssi.OperationCanceledException)
                    {
                        // A fail message is sent only when the timeout caused the cancel. A cancel
                        // from CancelMeasurement or Dispose sends none. The flag is reset here so
                        // it does not carry over to the next measurement.
                        if(_internalCancel)
                        {
                            _internalCancel = false;
                            App.SendToolsEvent(MessageCode.MC_S_SENSOR_3D_SUB_SENSOR_MEASURE_FAIL, true, null);
                        }
                    }

                }
                else
                {
                    SensorManager.ErrorExt(e, "EndMeasure()");
                }

                SensorManager.Notify(SensorEventType.MeasurementObservation, null);
                
            }
            finally
            {
                // Runs on every outcome, so the queue id and timer are always released and a new
                // measurement can start.
                ReleaseMeasurement();
            }
        }

        private static void ReleaseMeasurement()
        {
            // Called before the queue id is cleared, once per queued measurement, from the
            // completion callback or after BeginMeasure throws.
            SensorManager.CompleteWorker();

            _lastQueueId = string.Empty;

            _measurementCancelTimer.Stop();
            _measurementCancelTimer.Tick -= OnMeasurementCancelTimerTick;
        }

        private static void OnMeasurementCancelTimerTick(object sender, EventArgs e)
        {
            // Set before CancelMeasurement, so it is already true when the resulting
            // OperationCanceledException reaches OnMeasureCompleted.
            _internalCancel = true;
            CancelMeasurement();

            SensorManager.Notify(SensorEventType.MeasurementCanceled, null);
            SensorManager.Notify(SensorEventType.MeasurementObservation, null);
        }

        #endregion
    }
}
