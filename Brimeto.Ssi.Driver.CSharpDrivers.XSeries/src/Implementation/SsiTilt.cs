/*
 * Reads the instrument's tilt, maps it to a TiltState and relays the sensor's tilt events while
 * streaming is on. GetTilt reads trunnion, sighting and the levelling status, builds a LevelTilt
 * from the mapped state and raises TiltStateChanged when the state differs from the last one read.
 * Starting and stopping the stream attach and detach a handler that passes each TiltChanged event
 * on, guarded by StreamingState steps that roll back on failure.
 */
using System;
using System.Collections.Generic;
using JetBrains.Annotations;
using Brimeto.Ssi.Interfaces.Tilt;
using Brimeto.Ssi.DriverCommon.Interfaces.Tilt;

namespace Brimeto.Ssi.Driver.CSharpDrivers.XSeries.Implementation
{
    internal class SsiTilt : SsiTiltBase
    {
        [NotNull] private readonly XSeriesSensorImpl _sensor;
        private TiltState _lastTiltState;

        public SsiTilt([NotNull] XSeriesSensorImpl sensor)
        {
            _sensor = sensor;
        }

        /// <summary>
        /// The four states are yielded lazily, in this fixed order, each time the sequence is
        /// enumerated.
        /// </summary>
        public override IEnumerable<TiltState> ListSupportedTiltStates()
        {
            yield return TiltState.Level;
            yield return TiltState.Unknown;
            yield return TiltState.NotLevel;
            yield return TiltState.WarnLevel;
        }

        public override LevelTilt GetTilt()
        {
            _sensor.CheckConnection();
            _sensor.Instrument.GetTilt(out var trunnion, out var sighting, out var levelingStatus);
            // LevelTilt takes sighting before trunnion, the reverse of the order in which
            // GetTilt's out parameters deliver them.
            var result = new LevelTilt(MapLevelState(levelingStatus, trunnion, sighting), sighting, trunnion);
            // Only GetTilt updates the last known state, so streamed tilt events never raise
            // TiltStateChanged; a state change is reported only when someone polls.
            UpdateTiltState(result.State);
            return result;
        }

        /// <summary>
        /// Raises TiltStateChanged only when the state differs from the last one seen.
        /// </summary>
        private void UpdateTiltState(TiltState tiltState)
        {
            // The field starts at the enum's default value, so the first GetTilt raises no event
            // if its state equals that default.
            if (Equals(_lastTiltState, tiltState))
                return;
            _lastTiltState = tiltState;
            OnTiltStateChanged(new TiltStateChangedEventArgs(_lastTiltState));
        }

        public override void StartStreamingTiltValues()
        {
            try
            {
                _sensor.CheckConnection();
                // A repeated start does nothing; only NotAvailable moves on to Starting.
                if (StreamingState != Interfaces.StreamingState.NotAvailable)
                    return;
                StreamingState = Interfaces.StreamingState.Starting;
                _sensor.TiltChanged += SensorOnTiltChanged;
                StreamingState = Interfaces.StreamingState.Started;
            }
            catch
            {
                // A failed start goes back to NotAvailable so that a later start can try again.
                if (StreamingState == Interfaces.StreamingState.Starting)
                    StreamingState = Interfaces.StreamingState.NotAvailable;
                throw;
            }
        }

        public override void StopStreamingTiltValues()
        {
            try
            {
                _sensor.CheckConnection();
                if (StreamingState != Interfaces.StreamingState.Started)
                    return;
                StreamingState = Interfaces.StreamingState.Stopping;
                _sensor.TiltChanged -= SensorOnTiltChanged;
                StreamingState = Interfaces.StreamingState.NotAvailable;
            }
            catch
            {
                // A failed stop keeps Started, because the handler may still be attached.
                if (StreamingState == Interfaces.StreamingState.Stopping)
                    StreamingState = Interfaces.StreamingState.Started;
                throw;
            }
        }

        /// <summary>
        /// Events are forwarded as they arrive, with no mapping and no filtering of repeats.
        /// </summary>
        private void SensorOnTiltChanged(object sender, TiltChangedEventArgs args)
        {
            OnTiltChanged(args);
        }

        /// <summary>
        /// Warning becomes NotLevel only above 5 degrees combined, e.g. 0.06 and 0.07 rad give
        /// about 0.092 rad, which is NotLevel.
        /// </summary>
        private TiltState MapLevelState(Data.LevelingStatus status, double trunnion, double sighting)
        {
            // 0.0872664626 rad = 5 degrees
            var combinedAngle = Math.Sqrt(trunnion * trunnion + sighting * sighting);

            // Only warning looks at the angle. With ok, the result is Level at any tilt, and none
            // or an unlisted status gives Unknown. For example, warning with 0.03 and 0.04 rad
            // gives sqrt(0.0009 + 0.0016) = 0.05 rad, which is below the limit, so WarnLevel.
            switch (status)
            {
                case Data.LevelingStatus.none:
                    return TiltState.Unknown;
                case Data.LevelingStatus.ok:
                    return TiltState.Level;
                case Data.LevelingStatus.warning:
                    // The comparison is strictly greater than, so an angle exactly at the limit
                    // stays WarnLevel.
                    return combinedAngle > 0.08726646259971647 ? TiltState.NotLevel : TiltState.WarnLevel;
                case Data.LevelingStatus.error:
                    return TiltState.OutOfRange;
                default:
                    return TiltState.Unknown;
            }
        }
    }
}
