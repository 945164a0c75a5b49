/*
 * Maps numeric diagnostics command ids onto instrument calls. Get requests return the instrument's
 * value as bytes, and set requests either decode a one-byte flag or start a long-running job. A
 * long job blocks the caller until a run flag, fed through UpdateRunState, has turned on and then
 * off again, and then any error the instrument recorded is raised. The sensor's busy flag is held
 * for the whole wait and released even on failure.
 */
using JetBrains.Annotations;
using System;
using System.Threading.Tasks;
using Brimeto.Ssi.DriverCommon;
using Brimeto.Ssi.DriverCommon.Interfaces.Diagnostics;
using Brimeto.Ssi.Driver.CSharpDrivers.XSeries;

namespace Brimeto.Ssi.Driver.CSharpDrivers.XSeries.Implementation
{
    internal class SsiDiagnostics : SsiDiagnosticsBase
    {
        private const uint DiagnosticsRunCommand = 1025;
        private const uint WifiInfoCommand = 1026;
        private const uint TiltLevelCommand = 1027;
        private const uint AngleCalibrationCommand = 1028;
        private const uint DistanceCalibrationCommand = 1029;
        private const uint StatusLightsCommand = 1030;
        private const uint LevelingGuideCommand = 1031;
        private const uint CalibrationReportCommand = 1032;

        [NotNull] private readonly XSeriesSensorImpl _sensor;
        /// <summary>
        /// Set through UpdateRunState and polled by StartAndWaitForCommand to tell when a job has
        /// started and finished.
        /// </summary>
        private bool _running;

        public SsiDiagnostics([NotNull] XSeriesSensorImpl sensor)
        {
            _sensor = sensor;
        }

        public void UpdateRunState(bool running)
        {
            _running = running;
        }

        /// <summary>
        /// Ids are compared in turn and the first match returns. An unrecognised id yields an empty
        /// array rather than an error. Boolean values come back as one byte and int values as four
        /// bytes in machine byte order, so a current channel of 36 on a little-endian host returns
        /// 24 00 00 00.
        /// </summary>
        public override byte[] SendGetCommand(uint id, [NotNull] byte[] command, uint responseId)
        {
            if (id == DiagnosticsRunCommand)
                return _sensor.Instrument.GetDiagnostics();
            if (id == WifiInfoCommand)
            {
                string ssid;
                int channel;
                int currentChannel;
                string key;
                Data.SecurityMode security;
                string regionCode;
                Data.WifiBand band;
                bool indoorOnly;
                bool useDfs60S;
                bool useDfs600S;
                // All Wi-Fi fields are read, but only the current channel is sent back.
                _sensor.Instrument.GetWifiInfo(out ssid, out channel, out currentChannel, out key, out security, out regionCode, out band, out indoorOnly, out useDfs60S, out useDfs600S);
                return BitConverter.GetBytes(currentChannel);
            }
            if (id == TiltLevelCommand)
                return BitConverter.GetBytes(_sensor.Instrument.MeasureTilt);
            if (id == AngleCalibrationCommand)
                return BitConverter.GetBytes(_sensor.Instrument.AngularCalibration);
            if (id == DistanceCalibrationCommand)
                return BitConverter.GetBytes(_sensor.Instrument.DistanceCalibration);
            if (id == StatusLightsCommand)
            {
                // The status lights id returns the second value of GetStatusLights, while the
                // leveling guide id below returns the first.
                _sensor.Instrument.GetStatusLights(out var _, out var state);
                return BitConverter.GetBytes(state);
            }
            if (id == LevelingGuideCommand)
            {
                _sensor.Instrument.GetStatusLights(out var state, out var _);
                return BitConverter.GetBytes(state);
            }
            if (id == CalibrationReportCommand)
                return _sensor.Instrument.GetCalibrationReport();
            return new byte[0];
        }

        /// <summary>
        /// Flag ids act only when the payload is exactly one byte, and any non-zero byte means
        /// true. Other lengths and unknown ids are ignored without error. The ids are distinct, so
        /// at most one branch runs.
        /// </summary>
        public override void SendSetCommand(uint id, [NotNull] byte[] command, uint responseId)
        {
            if (id == DiagnosticsRunCommand)
                StartAndWaitForCommand(_sensor.Instrument.RunDiagnostics);

            if (id == TiltLevelCommand && command.Length == 1)
                _sensor.Instrument.MeasureTilt = BitConverter.ToBoolean(command, 0);

            if (id == AngleCalibrationCommand && command.Length == 1)
                _sensor.Instrument.AngularCalibration = BitConverter.ToBoolean(command, 0);

            if (id == DistanceCalibrationCommand && command.Length == 1)
                _sensor.Instrument.DistanceCalibration = BitConverter.ToBoolean(command, 0);

            if (id == StatusLightsCommand && command.Length == 1)
                _sensor.Instrument.SetStatusLightState(BitConverter.ToBoolean(command, 0));

            if (id == LevelingGuideCommand && command.Length == 1)
                _sensor.Instrument.SetLevelingGuideState(BitConverter.ToBoolean(command, 0));

            if (id == CalibrationReportCommand)
                StartAndWaitForCommand(_sensor.Instrument.RunCalibrationReport);
        }

        /// <summary>
        /// Blocks the calling thread. It polls every 500 ms until the live run flag turns on, then
        /// every second while it stays on. Afterwards the instrument's stored error, if any, is
        /// fetched, cleared and raised through LogAndThrowException.
        /// </summary>
        private void StartAndWaitForCommand([CanBeNull] Action command)
        {
            try
            {
                _sensor.CheckSensorBusy(true);
                command?.Invoke();

                while (!_running)
                    // Wait for start
                    Task.Delay(500).Wait();
                while (_running)
                    Task.Delay(1000).Wait();
                var ex = _sensor.Instrument.GetLastErrorExceptionAndDelete();
                if (ex != null)
                    _sensor.LogAndThrowException(Logger.GetMethodName(), ex, "", "");
            }
            catch (Exception ex)
            {
                _sensor.LogAndThrowException(Logger.GetMethodName(), ex, "", "");
            }
            finally
            {
                // Runs on every exit path, so the busy flag taken before the command is released
                // even when the job or the error check throws.
                _sensor.ReleaseInstrumentBusy();
            }
        }
    }
}
