// Stand-in for the maker's instrument driver: distance measurement and tracking of the simulated instrument.
using System;
using System.Collections.Generic;
using System.Threading;
using Brimeto.Ssi.DriverCommon.Interfaces.Observation;
using Brimeto.Ssi.DriverCommon.Interfaces.TotalStation.Observations;
using Brimeto.Ssi.Interfaces.TotalStation.Observations;
using Brimeto.Ssi.Interfaces.TotalStation.Targets;

namespace Brimeto.Ssi.Driver.XNPSharp.SXSeries.Windows
{
    internal sealed class DistancePrecisionObservation : IDistancePrecisionObservation
    {
        public DistancePrecisionObservation(double slopeDistancePrecision)
        {
            SlopeDistancePrecision = slopeDistancePrecision;
        }

        public double SlopeDistancePrecision { get; }
    }

    internal sealed class DistancePrecisionParameter : IMeasurementParameterDistancePrecision
    {
        public MeasurementParameterType Type => MeasurementParameterType.DistancePrecision;

        public double StandardDeviation { get; set; } = 0.002;
    }

    /// <summary>Observations of one shot: the read angles, the slope distance and its precision.</summary>
    internal static class Shot
    {
        /// <summary>Measures along the current line of sight; throws NoTargetException when nothing answers.</summary>
        public static IObservationContainer Take(Instrument instrument)
        {
            var angles = instrument.Angles;
            var distance = instrument.MeasureDistance(angles.HorizontalAngle, angles.VerticalAngle);
            if (double.IsNaN(distance))
                throw new NoTargetException("No target answered the distance measurement.");
            // 2 mm + 2 ppm, as a standard deviation.
            var precision = 0.002 + distance * 2e-6;
            return new ObservationContainer(new IObservation[]
            {
                new AngleObservation(new HaVaAngles(angles.HorizontalAngle, angles.VerticalAngle)),
                new DistanceObservation(distance),
                new DistancePrecisionObservation(precision),
            });
        }
    }

    /// <summary>
    /// One measurement at a time: Maintained while it runs (a direct reflex shot takes longer than a prism shot),
    /// NotMaintained when it ends; CancelMeasure ends it with OperationCanceledException.
    /// </summary>
    internal sealed class SXMeasurement : ISsiMeasurement
    {
        private readonly SXSeriesSensor _sensor;
        private int _cancel;

        public SXMeasurement(SXSeriesSensor sensor)
        {
            _sensor = sensor;
        }

        public InterfaceType InterfaceType => InterfaceType.Measurement;

        public MeasurementState MeasurementState { get; private set; } = MeasurementState.NotMaintained;

        public event EventHandler<MeasurementStateChangedEventArgs> MeasurementStateChanged;

        public bool IsSupported(MeasurementType measurementType, MeasurementParameterType parameterType)
        {
            return parameterType == MeasurementParameterType.DistancePrecision;
        }

        public IMeasurementParameter CreateMeasurementParameter(MeasurementParameterType parameterType)
        {
            return new DistancePrecisionParameter();
        }

        public IAsyncResult BeginMeasure(MeasurementSettings settings, AsyncCallback callback, object state = null)
        {
            _sensor.CheckConnected();
            if (MeasurementState == MeasurementState.Maintained)
                throw new SensorBusyException();
            var cancel = Interlocked.Increment(ref _cancel);
            SetState(MeasurementState.Maintained);
            return AsyncOperation.Begin(() => Measure(settings, cancel), callback, state);
        }

        public IObservationContainer EndMeasure(IAsyncResult asyncResult)
        {
            return AsyncOperation.End<IObservationContainer>(asyncResult);
        }

        public void CancelMeasure()
        {
            Interlocked.Increment(ref _cancel);
        }

        private IObservationContainer Measure(MeasurementSettings settings, int cancel)
        {
            try
            {
                var instrument = _sensor.Instrument;
                // A tighter precision asked for takes more shots to average.
                var sigma = 0.002;
                foreach (var parameter in settings.Parameters)
                {
                    if (parameter is IMeasurementParameterDistancePrecision precision && precision.StandardDeviation > 0)
                        sigma = precision.StandardDeviation;
                }
                var shots = instrument.Target is PrismTarget ? 2 : 4;
                if (sigma < 0.002)
                    shots *= 2;
                for (var i = 0; i < shots; i++)
                {
                    Thread.Sleep(50);
                    if (_cancel != cancel)
                        throw new OperationCanceledException("The measurement was cancelled.");
                }
                return Shot.Take(instrument);
            }
            finally
            {
                SetState(MeasurementState.NotMaintained);
            }
        }

        private void SetState(MeasurementState state)
        {
            MeasurementState = state;
            MeasurementStateChanged?.Invoke(this, new MeasurementStateChangedEventArgs(state));
        }
    }

    /// <summary>
    /// Measures continuously (every 200 ms) while tracking: InTolerance while the target answers, OutsideTolerance
    /// when it does not and when tracking stops.
    /// </summary>
    internal sealed class SXTracking : ISsiTracking
    {
        private readonly SXSeriesSensor _sensor;
        private readonly object _lock = new object();
        private Timer _timer;
        private TrackingState? _state;

        public SXTracking(SXSeriesSensor sensor)
        {
            _sensor = sensor;
        }

        public InterfaceType InterfaceType => InterfaceType.Tracking;

        public event EventHandler<TrackingStateChangedEventArgs> TrackingStateChanged;

        public event EventHandler<TrackingObservationsEventArgs> NewTrackingObservations;

        public void StartTracking(TrackingMode mode)
        {
            _sensor.CheckConnected();
            lock (_lock)
            {
                if (_timer != null)
                    return;
                _state = null;
                _timer = new Timer(OnTimer, null, 0, 200);
            }
        }

        public void StopTracking()
        {
            lock (_lock)
            {
                if (_timer == null)
                    return;
                _timer.Dispose();
                _timer = null;
            }
            SetState(TrackingState.OutsideTolerance);
        }

        private void OnTimer(object state)
        {
            lock (_lock)
            {
                if (_timer == null)
                    return;
            }
            IObservationContainer observations;
            try
            {
                observations = Shot.Take(_sensor.Instrument);
            }
            catch (NoTargetException)
            {
                _sensor.Targets.UpdatePrismLock();
                SetState(TrackingState.OutsideTolerance);
                return;
            }
            _sensor.Targets.UpdatePrismLock();
            SetState(TrackingState.InTolerance);
            NewTrackingObservations?.Invoke(this, new TrackingObservationsEventArgs(observations));
        }

        private void SetState(TrackingState state)
        {
            lock (_lock)
            {
                if (_state == state)
                    return;
                _state = state;
            }
            TrackingStateChanged?.Invoke(this, new TrackingStateChangedEventArgs(state));
        }
    }
}
