using System;
using System.Collections.Generic;
using JetBrains.Annotations;
using Brimeto.Ssi.DriverCommon;
using Brimeto.Ssi.DriverCommon.Interfaces.Observation;
using Brimeto.Ssi.DriverCommon.Interfaces.TotalStation.Observations;
using Brimeto.Ssi.Interfaces.TotalStation.Observations;
using Brimeto.Ssi.Interfaces.TotalStation.Targets;

namespace Brimeto.Ssi.Driver.CSharpDrivers.XSeries.Implementation
{
    /// <summary>
    /// Measures the distance with the laser pointer in the direction the head points at.
    /// </summary>
    internal class SsiMeasurement : ISsiMeasurement
    {
        [NotNull] private readonly XSeriesSensorImpl _sensor;

        public SsiMeasurement([NotNull] XSeriesSensorImpl sensor)
        {
            _sensor = sensor;
        }

        public InterfaceType InterfaceType => InterfaceType.Measurement;

        public MeasurementState MeasurementState { get; private set; } = MeasurementState.Ready;

        public event EventHandler<MeasurementStateChangedEventArgs> MeasurementStateChanged;

        /// <summary>
        /// Only plain distance measurements, without parameters.
        /// </summary>
        public bool IsSupported(MeasurementType measurementType, MeasurementParameterType parameterType)
        {
            return false;
        }

        public IMeasurementParameter CreateMeasurementParameter(MeasurementParameterType parameterType)
        {
            throw new OperationNotSupportedException($"Measurement parameter {parameterType} is not supported.");
        }

        public IAsyncResult BeginMeasure(MeasurementSettings settings, AsyncCallback callback, object state = null)
        {
            if (settings == null)
                throw new ArgumentNullException(nameof(settings));
            if (settings.MeasurementType != MeasurementType.Distance)
                throw new OperationNotSupportedException($"Measurement type {settings.MeasurementType} is not supported.");
            return AsyncCall.Begin(Measure, callback, state);
        }

        public IObservationContainer EndMeasure(IAsyncResult asyncResult)
        {
            return AsyncCall.End<IObservationContainer>(asyncResult);
        }

        public void CancelMeasure()
        {
            _sensor.Instrument.CancelMeasurement();
        }

        private IObservationContainer Measure()
        {
            IObservationContainer result = null;
            _sensor.CheckConnection();
            _sensor.CheckSensorBusy(true);
            try
            {
                SetState(MeasurementState.Measuring);
                _sensor.Instrument.GetIdleAngles(out var ha, out var va, out var laser);
                if (double.IsNaN(ha) || double.IsNaN(va))
                    throw new SensorException("The direction of the laser pointer could not be read.");
                var rc = _sensor.Instrument.Measure(ha, va, out var measurementInfo);
                switch (rc)
                {
                    case 0:
                        result = new ObservationContainer(new List<IObservation>
                        {
                            new AngleObservation(new HaVaAngles(measurementInfo.HA, measurementInfo.VA)),
                            new DistanceObservation(measurementInfo.Distance)
                        });
                        break;
                    case 3:
                        throw new OperationCanceledException("Measurement was canceled.");
                    case 1002:
                        throw new NoTargetException("No measurement result.");
                    default:
                        throw new SensorException("Failed to measure angles and distance.");
                }
            }
            catch (Exception ex)
            {
                _sensor.LogAndThrowException(Logger.GetMethodName(), ex, "Measurement failed.");
            }
            finally
            {
                _sensor.ReleaseInstrumentBusy();
                SetState(MeasurementState.Ready);
            }
            return result;
        }

        private void SetState(MeasurementState state)
        {
            if (MeasurementState == state)
                return;
            MeasurementState = state;
            MeasurementStateChanged?.Invoke(this, new MeasurementStateChangedEventArgs(state));
        }
    }
}
