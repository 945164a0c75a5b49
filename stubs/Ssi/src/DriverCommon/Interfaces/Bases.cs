// Stand-in for the maker's SSI SDK (Brimeto.Ssi.DriverCommon.Interfaces.*): base classes of the features a driver's
// sensor offers. They hold the state and raise the events; what the device does is left to the subclass. The
// compensator calibration runs through the sensor's own servo and tilt interfaces.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Brimeto.Ssi.Interfaces;
using Brimeto.Ssi.Interfaces.Calibration;
using Brimeto.Ssi.Interfaces.Diagnostics;
using Brimeto.Ssi.Interfaces.Files;
using Brimeto.Ssi.Interfaces.Power;
using Brimeto.Ssi.Interfaces.Servo;
using Brimeto.Ssi.Interfaces.Tilt;
using Brimeto.Ssi.Interfaces.TotalStation;
using Brimeto.Ssi.Interfaces.TotalStation.InternalMotionSensor;
using Brimeto.Ssi.Interfaces.TotalStation.Observations;
using Brimeto.Ssi.Interfaces.TotalStation.Targets;
using Brimeto.Ssi.Interfaces.WifiConfiguration;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Calibration
{
    public abstract class SsiCalibrationBase : ISsiCalibration
    {
        public InterfaceType InterfaceType => InterfaceType.Calibration;

        protected abstract IEnumerable<CalibrationContainer> Calibrations { get; }

        public IEnumerable<CalibrationType> ListSupportedCalibrationTypes()
        {
            return Calibrations.Select(c => c.Type);
        }

        public CalibrationContainer GetCalibration(CalibrationType calibrationType)
        {
            var calibration = Calibrations.FirstOrDefault(c => c.Type == calibrationType);
            if (calibration == null)
                throw new OperationNotSupportedException($"Calibration {calibrationType} is not supported.");
            return calibration;
        }
    }

    /// <summary>
    /// The compensator calibration of a sensor: in one measuring step it turns the sensor with its servo to two
    /// faces half a turn apart (line of sight level) and reads its tilt there a few times. It fails with
    /// CompensatorCalibrationException when a turn fails, when a reading is out of the compensator's range, or when
    /// the readings at one face differ by more than the stable tolerance.
    /// </summary>
    public class CompensatorCalibration : CalibrationContainer
    {
        private const int Readings = 3;
        /// <summary>Largest spread of the readings at one face, in radians (about 10 seconds of arc).</summary>
        private const double StableTolerance = 5e-5;
        private readonly MeasureStep _step = new MeasureStep();

        public CompensatorCalibration(SensorBase sensor, SsiCalibrationBase owner)
        {
            Sensor = sensor;
            Owner = owner;
        }

        public SensorBase Sensor { get; }

        public SsiCalibrationBase Owner { get; }

        public override CalibrationType Type => CalibrationType.Compensator;

        public override IEnumerable<ICalibrationStep> Steps => new ICalibrationStep[] { _step };

        public override void RunCalibration(IEnumerable<ICalibrationParameter> parameters)
        {
            var servo = Sensor.GetInterface<ISsiServo>();
            var tilt = Sensor.GetInterface<ISsiTilt>();
            _step.Canceled = false;
            OnCalibrationStepChanged(_step);
            _step.Set(CalibrationState.Running, 0);
            for (var face = 0; face < 2; face++)
            {
                var turn = (ITurnToParameterAngle)servo.CreateTurnToParameter(TurnToParameterType.Angle);
                turn.Angles = new SphericalAngles(face * Math.PI, Math.PI / 2);
                try
                {
                    servo.TurnTo(turn);
                }
                catch (Exception)
                {
                    Fail(new CompensatorCalibrationException(true, false, false));
                }
                var readings = new List<LevelTilt>();
                for (var i = 0; i < Readings && !_step.Canceled; i++)
                {
                    Thread.Sleep(100);
                    readings.Add(tilt.GetTilt());
                }
                if (_step.Canceled)
                {
                    _step.Set(CalibrationState.Canceled, _step.Progress);
                    return;
                }
                if (readings.Any(r => r.State == TiltState.NotLevel || r.State == TiltState.OutOfRange))
                    Fail(new CompensatorCalibrationException(false, false, true));
                if (readings.Max(r => r.Sighting) - readings.Min(r => r.Sighting) > StableTolerance ||
                    readings.Max(r => r.Trunnion) - readings.Min(r => r.Trunnion) > StableTolerance)
                    Fail(new CompensatorCalibrationException(false, true, false));
                _step.Set(CalibrationState.Running, 50 * (face + 1));
            }
            _step.Set(CalibrationState.Success, 100);
        }

        private void Fail(CompensatorCalibrationException exception)
        {
            _step.Set(CalibrationState.Failed, _step.Progress);
            throw exception;
        }

        private sealed class MeasureStep : ICalibrationStep
        {
            public CalibrationStepType Type => CalibrationStepType.Measure;

            public CalibrationState State { get; private set; }

            public int Progress { get; private set; }

            public bool Canceled { get; set; }

            public event EventHandler<CalibrationStateChangedEventArgs> StateChanged;

            public void Set(CalibrationState state, int progress)
            {
                State = state;
                Progress = progress;
                StateChanged?.Invoke(this, new CalibrationStateChangedEventArgs(state, progress));
            }

            /// <summary>The step never waits for a confirmation.</summary>
            public void Confirm()
            {
            }

            /// <summary>Ends the calibration at the next reading of the tilt.</summary>
            public void Cancel()
            {
                Canceled = true;
            }
        }
    }
}

namespace Brimeto.Ssi.DriverCommon.Interfaces.Diagnostics
{
    /// <summary>Raw diagnostic commands sent to the device.</summary>
    public abstract class SsiDiagnosticsBase : ISsiDiagnostics
    {
        public InterfaceType InterfaceType => InterfaceType.Diagnostics;

        public abstract byte[] SendGetCommand(uint id, byte[] command, uint responseId);

        public abstract void SendSetCommand(uint id, byte[] command, uint responseId);
    }
}

namespace Brimeto.Ssi.DriverCommon.Interfaces.Files
{
    public abstract class SsiInstrumentFilesBase : ISsiInstrumentFiles
    {
        public InterfaceType InterfaceType => InterfaceType.InstrumentFiles;

        public event EventHandler<FileProgressEventArgs> FileDownloadProgress;

        public event EventHandler<FileProgressEventArgs> ReadFileListProgress;

        public abstract FileSystemInformation FileSystemInformation { get; }

        public abstract IEnumerable<IFileInfo> ReadFileList();

        public abstract void DownloadFile(IFileInfo srcFileInfo, string destFolderPath);

        public abstract void CancelDownload(IFileInfo srcFileInfo);

        public abstract void DeleteAllFiles();

        public abstract void CancelDeleteAllFiles();

        public abstract void UploadFile(string srcFile, IFileInfo destFileInfo);

        public abstract void CancelUpload();

        public abstract void CopyFile(IFileInfo srcFileInfo, IFileInfo destFileInfo);

        public abstract void CancelCopy();

        public abstract void Rename(IFileInfo srcFileInfo, string newName);

        public abstract void DeleteFile(IFileInfo srcFileInfo);

        public abstract void StepInto(IFolderInfo folderInfo);

        public abstract void StepBack();

        public abstract IFolderInfo CurrentFolder();

        protected void OnFileDownloadProgress(int progress, IFileInfo fileInfo)
        {
            FileDownloadProgress?.Invoke(this, new FileProgressEventArgs(progress, fileInfo));
        }

        protected void OnReadFileListProgress(int progress, IFileInfo fileInfo)
        {
            ReadFileListProgress?.Invoke(this, new FileProgressEventArgs(progress, fileInfo));
        }
    }
}

namespace Brimeto.Ssi.DriverCommon.Interfaces.Power
{
    public abstract class SsiPowerBase : ISsiPower
    {
        public InterfaceType InterfaceType => InterfaceType.Power;

        public event EventHandler<PowerSourceEventArgs> CurrentPowerSourceChanged;

        public IPowerSource CurrentPowerSource { get; protected set; }

        public abstract IEnumerable<TPowerSource> GetPowerSources<TPowerSource>() where TPowerSource : IPowerSource;

        protected void OnCurrentPowerSourceChanged(object sender, PowerSourceEventArgs e)
        {
            CurrentPowerSourceChanged?.Invoke(sender, e);
        }
    }

    public class InternalBattery : IInternalBattery
    {
        public InternalBattery(string name, int level, BatteryChargingState chargingState, BatteryState state)
        {
            Name = name;
            Level = level;
            ChargingState = chargingState;
            State = state;
        }

        public string Name { get; }

        public int Level { get; set; }

        public BatteryChargingState ChargingState { get; set; }

        public BatteryState State { get; set; }
    }

    public class ExternalPower : IExternalPower
    {
        public ExternalPower(string name, ExternalPowerState state)
        {
            Name = name;
            State = state;
        }

        public string Name { get; }

        public ExternalPowerState State { get; set; }
    }
}

namespace Brimeto.Ssi.DriverCommon.Interfaces.TotalStation
{
    public abstract class SsiFaceBase : ISsiFace
    {
        public InterfaceType InterfaceType => InterfaceType.Face;

        public abstract IEnumerable<InstrumentFace> ListSupportedInstrumentFaces();

        public abstract InstrumentFace GetFace();

        public abstract void ChangeFace();

        public IAsyncResult BeginChangeFace(AsyncCallback callback, object state)
        {
            return AsyncOperation.Begin(ChangeFace, callback, state);
        }

        public void EndChangeFace(IAsyncResult asyncResult)
        {
            AsyncOperation.End(asyncResult);
        }
    }

    /// <summary>
    /// Idle angles read one call at a time. While streaming, the angles are read every StreamingInterval and
    /// IdleAnglesChanged is raised with each reading.
    /// </summary>
    public abstract class SynchronizedSsiIdleAnglesBase : ISsiIdleAngles
    {
        private readonly object _lock = new object();
        private Timer _timer;

        public InterfaceType InterfaceType => InterfaceType.IdleAngles;

        public event EventHandler<IdleAnglesEventArgs> IdleAnglesChanged;

        public StreamingState CurrentStreamingState { get; private set; } = StreamingState.Stopped;

        protected virtual TimeSpan StreamingInterval => TimeSpan.FromMilliseconds(200);

        protected abstract SphericalAngles GetIdleAnglesSynchronized();

        public SphericalAngles GetIdleAngles()
        {
            lock (_lock)
            {
                return GetIdleAnglesSynchronized();
            }
        }

        public void StartStreamingIdleAngles()
        {
            lock (_lock)
            {
                if (CurrentStreamingState != StreamingState.Stopped)
                    return;
                CurrentStreamingState = StreamingState.Streaming;
                _timer = new Timer(OnTimer, null, TimeSpan.Zero, StreamingInterval);
            }
        }

        public void StopStreamingIdleAngles()
        {
            lock (_lock)
            {
                _timer?.Dispose();
                _timer = null;
                CurrentStreamingState = StreamingState.Stopped;
            }
        }

        private void OnTimer(object state)
        {
            SphericalAngles angles;
            try
            {
                angles = GetIdleAngles();
            }
            catch (Exception)
            {
                return;
            }
            IdleAnglesChanged?.Invoke(this, new IdleAnglesEventArgs(angles));
        }
    }
}

namespace Brimeto.Ssi.DriverCommon.Interfaces.TotalStation.Targets
{
    public abstract class SsiTargetsBase : ISsiTargets
    {
        public InterfaceType InterfaceType => InterfaceType.Targets;

        public event EventHandler<TargetChangedEventArgs> TargetChanged;

        public abstract IEnumerable<TargetType> ListSupportedTargetTypes();

        public bool IsSupported(TargetType targetType)
        {
            return ListSupportedTargetTypes().Contains(targetType);
        }

        public abstract ITarget CreateTarget(TargetType targetType);

        public abstract ITarget GetTarget();

        public abstract void SetTarget(ITarget target);

        protected virtual void OnTargetChanged(ITarget newTarget)
        {
            TargetChanged?.Invoke(this, new TargetChangedEventArgs(newTarget));
        }
    }

    /// <summary>Measuring without a prism, optionally with the laser pointer on.</summary>
    public class DefaultDirectReflexTarget : IDirectReflexTarget
    {
        public DefaultDirectReflexTarget(bool isLaserSupported)
        {
            IsLaserSupported = isLaserSupported;
        }

        public TargetType TargetType => TargetType.DirectReflex;

        public bool IsLaserSupported { get; }

        public bool UseLaserPointer { get; set; }
    }
}

namespace Brimeto.Ssi.DriverCommon.Interfaces.TotalStation.Observations
{
    public class ObservationContainer : IObservationContainer
    {
        private readonly List<IObservation> _observations;

        public ObservationContainer(IEnumerable<IObservation> observations)
        {
            _observations = new List<IObservation>(observations);
        }

        public T GetObservation<T>() where T : class, IObservation
        {
            return _observations.OfType<T>().FirstOrDefault();
        }

        public IEnumerator<IObservation> GetEnumerator()
        {
            return _observations.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}

namespace Brimeto.Ssi.DriverCommon.Interfaces.Observation
{
    public class MotionObservation : IMotionObservation
    {
        public MotionObservation(double orientation, double moveX, double moveY, double deltaAltitude, double confidence)
        {
            Orientation = orientation;
            MoveX = moveX;
            MoveY = moveY;
            DeltaAltitude = deltaAltitude;
            Confidence = confidence;
        }

        public double Orientation { get; }

        public double MoveX { get; }

        public double MoveY { get; }

        public double DeltaAltitude { get; }

        public double Confidence { get; }
    }
}

namespace Brimeto.Ssi.DriverCommon.Interfaces.TotalStation.InternalMotionSensor
{
    public abstract class SsiInternalMotionSensorBase : ISsiInternalMotionSensor
    {
        public InterfaceType InterfaceType => InterfaceType.InternalMotionSensor;

        public event EventHandler<MotionObservationEventArgs> NewMotionObservations;

        public StreamingState StreamingState { get; protected set; } = StreamingState.NotAvailable;

        public abstract void StartStreaming();

        public abstract void StopStreaming();

        protected void OnNewMotionObservations(object sender, MotionObservationEventArgs e)
        {
            NewMotionObservations?.Invoke(sender, e);
        }
    }
}

namespace Brimeto.Ssi.DriverCommon.Interfaces.Tilt
{
    public abstract class SsiTiltBase : ISsiTilt
    {
        public InterfaceType InterfaceType => InterfaceType.Tilt;

        public event EventHandler<TiltChangedEventArgs> TiltChanged;

        public event EventHandler<TiltStateChangedEventArgs> TiltStateChanged;

        public StreamingState StreamingState { get; protected set; } = StreamingState.NotAvailable;

        public abstract IEnumerable<TiltState> ListSupportedTiltStates();

        public abstract LevelTilt GetTilt();

        public abstract void StartStreamingTiltValues();

        public abstract void StopStreamingTiltValues();

        protected void OnTiltChanged(TiltChangedEventArgs e)
        {
            TiltChanged?.Invoke(this, e);
        }

        protected void OnTiltStateChanged(TiltStateChangedEventArgs e)
        {
            TiltStateChanged?.Invoke(this, e);
        }
    }

    public abstract class SsiTiltCompensatorBase : ISsiTiltCompensator
    {
        public InterfaceType InterfaceType => InterfaceType.TiltCompensator;

        public abstract bool IsCompensatorEnabled { get; }

        public abstract void EnableCompensator();

        public abstract void DisableCompensator();
    }
}

namespace Brimeto.Ssi.DriverCommon.Interfaces.WifiConfiguration
{
    public abstract class SsiWifiConfigurationBase : ISsiWifiConfiguration
    {
        public InterfaceType InterfaceType => InterfaceType.WifiConfiguration;

        public abstract IEnumerable<WifiParameterType> ListSupportedWifiParameterTypes();

        public bool IsSupported(WifiParameterType parameterType)
        {
            return ListSupportedWifiParameterTypes().Contains(parameterType);
        }

        public abstract IWifiParameter CreateWifiParameter(WifiParameterType parameterType);

        public abstract WifiSettings GetWifiSettings();

        public abstract void SetWifiSettings(WifiSettings settings);
    }

    public class WifiParameterChannel : IWifiParameterChannel
    {
        public WifiParameterChannel(IEnumerable<Channel> supportedChannels, Channel channel, IEnumerable<ChannelRestriction> restrictions)
        {
            SupportedChannels = supportedChannels.ToList();
            Channel = channel;
            Restrictions = (restrictions ?? Enumerable.Empty<ChannelRestriction>()).ToList();
        }

        public WifiParameterType Type => WifiParameterType.Channel;

        public IEnumerable<Channel> SupportedChannels { get; }

        public IEnumerable<ChannelRestriction> Restrictions { get; }

        public Channel Channel { get; set; }
    }

    public class WifiParameterEncryption : IWifiParameterEncryption
    {
        public WifiParameterEncryption(IEnumerable<EncryptionType> supportedEncryptions, EncryptionType encryption, string key)
        {
            SupportedEncryptions = supportedEncryptions.ToList();
            Encryption = encryption;
            Key = key;
        }

        public WifiParameterType Type => WifiParameterType.Encryption;

        public IEnumerable<EncryptionType> SupportedEncryptions { get; }

        public EncryptionType Encryption { get; set; }

        public string Key { get; set; }
    }

    public class WifiParameterSSID : IWifiParameterSSID
    {
        public WifiParameterSSID(string ssid)
        {
            SSID = ssid;
        }

        public WifiParameterType Type => WifiParameterType.SSID;

        public string SSID { get; set; }
    }

    public class WifiParameterRestrictions : IWifiParameterRestrictions
    {
        public WifiParameterRestrictions(IEnumerable<CountryCode> supportedCountryCodes, CountryCode countryCode, bool indoorOnly, bool useDfs60s, bool useDfs600s)
        {
            SupportedCountryCodes = supportedCountryCodes.ToList();
            CountryCode = countryCode;
            IndoorOnly = indoorOnly;
            UseDFS60s = useDfs60s;
            UseDFS600s = useDfs600s;
        }

        public WifiParameterType Type => WifiParameterType.Restrictions;

        public IEnumerable<CountryCode> SupportedCountryCodes { get; }

        public CountryCode CountryCode { get; set; }

        public bool IndoorOnly { get; set; }

        public bool UseDFS60s { get; set; }

        public bool UseDFS600s { get; set; }
    }
}
