/*
 * Turns the sensor's PositionChanged reports into motion observation events while streaming is on.
 * StartStreaming attaches a handler and StopStreaming detaches it, each moving StreamingState
 * through a transitional state and rolling it back if a step throws. The handler drops a report
 * equal to the previous one and wraps every other report in a container holding a single motion
 * observation.
 */
using JetBrains.Annotations;
using Brimeto.Ssi.DriverCommon.Interfaces.TotalStation.InternalMotionSensor;
using Brimeto.Ssi.Interfaces.TotalStation.InternalMotionSensor;
using Brimeto.Ssi.Interfaces.TotalStation.Observations;
using System.Collections.Generic;

namespace Brimeto.Ssi.Driver.CSharpDrivers.XSeries.Implementation
{
    internal class SsiInternalMotionSensor : SsiInternalMotionSensorBase
    {
        [NotNull] private readonly XSeriesSensorImpl _sensor;

        /// <summary>
        /// Used to drop repeated position reports; reset on stop so the first report after a
        /// restart is sent.
        /// </summary>
        private Data.PositionInfo _lastMotionData;

        public SsiInternalMotionSensor([NotNull] XSeriesSensorImpl sensor)
        {
            _sensor = sensor;
        }

        public override void StartStreaming()
        {
            try
            {
                _sensor.CheckConnection();
                // CheckConnection runs first, so a repeated start on a lost connection still
                // throws. Otherwise any state but NotAvailable returns here, which keeps a second
                // handler from being attached.
                if (StreamingState != Interfaces.StreamingState.NotAvailable)
                    return;
                StreamingState = Interfaces.StreamingState.Starting;
                _sensor.PositionChanged += SensorOnPositionChanged;
                StreamingState = Interfaces.StreamingState.Started;
            }
            catch
            {
                // A throw from CheckConnection leaves the state as it was, because Starting had
                // not been set yet. Only a failure while subscribing rolls Starting back to
                // NotAvailable.
                if (StreamingState == Interfaces.StreamingState.Starting)
                    StreamingState = Interfaces.StreamingState.NotAvailable;
                throw;
            }
        }

        public override void StopStreaming()
        {
            try
            {
                _sensor.CheckConnection();

                // Stopping while not streaming returns here without touching the handler or the
                // saved report.
                if (StreamingState != Interfaces.StreamingState.Started)
                    return;

                StreamingState = Interfaces.StreamingState.Stopping;
                _sensor.PositionChanged -= SensorOnPositionChanged;
                _lastMotionData = new Data.PositionInfo();
                StreamingState = Interfaces.StreamingState.NotAvailable;
            }
            catch
            {
                // A failure while unsubscribing restores Started, so a caller can call
                // StopStreaming again.
                if (StreamingState == Interfaces.StreamingState.Stopping)
                    StreamingState = Interfaces.StreamingState.Started;
                throw;
            }
        }

        private void SensorOnPositionChanged(object sender, Data.PositionInfo positionInfo)
        {
            // A report equal to the last one raises no event.
            if (Equals(positionInfo, _lastMotionData))
                return;
            OnNewMotionObservations(this, new MotionObservationEventArgs(MapPositionInfoToObservation(positionInfo)));
            // Saved only after the event is raised, so if a handler throws, the same report is
            // raised again next time.
            _lastMotionData = positionInfo;
        }

        /// <summary>
        /// The five position fields are passed through unchanged, in the order orientation, X move,
        /// Y move, altitude change and confidence.
        /// </summary>
        private IObservationContainer MapPositionInfoToObservation(Data.PositionInfo positionInfo)
        {
            return new DriverCommon.Interfaces.TotalStation.Observations.ObservationContainer(
                new List<IObservation>
                {
                    new DriverCommon.Interfaces.Observation.MotionObservation(
                        positionInfo.Orientation,
                        positionInfo.MoveX,
                        positionInfo.MoveY,
                        positionInfo.DeltaAltitude,
                        positionInfo.Confidence)
                });
        }
    }
}
