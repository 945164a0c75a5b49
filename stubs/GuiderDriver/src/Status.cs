// Stand-in for the maker's instrument driver: what the simulated instrument tells about itself — its name and
// versions, levelling, compensator, status light, power, weather sensors and Wi-Fi settings.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Brimeto.Ssi.DriverCommon.Interfaces.Power;
using Brimeto.Ssi.DriverCommon.Interfaces.Tilt;
using Brimeto.Ssi.DriverCommon.Interfaces.WifiConfiguration;
using Brimeto.Ssi.Interfaces;
using Brimeto.Ssi.Interfaces.Power;
using Brimeto.Ssi.Interfaces.SensorProperties;
using Brimeto.Ssi.Interfaces.StatusLight;
using Brimeto.Ssi.Interfaces.Tilt;
using Brimeto.Ssi.Interfaces.WifiConfiguration;

namespace Brimeto.Ssi.Driver.XNPSharp.SXSeries.Windows
{
    internal sealed class SensorTextProperty : ISensorNameProperty, ISensorModelProperty, ISensorSerialNumberProperty, ISensorFirmwareProperty
    {
        public SensorTextProperty(SensorPropertyType type, string value)
        {
            Type = type;
            Value = value;
        }

        public SensorPropertyType Type { get; }

        public string Value { get; }
    }

    internal sealed class SXSensorProperties : ISsiSensorProperties
    {
        private readonly SXSeriesSensor _sensor;

        public SXSensorProperties(SXSeriesSensor sensor)
        {
            _sensor = sensor;
        }

        public InterfaceType InterfaceType => InterfaceType.SensorProperties;

        public IEnumerable<SensorPropertyType> ListSupportedProperties()
        {
            return new[] { SensorPropertyType.Name, SensorPropertyType.Model, SensorPropertyType.SerialNumber, SensorPropertyType.Firmware };
        }

        public bool HasProperty(SensorPropertyType type)
        {
            return ListSupportedProperties().Contains(type);
        }

        public ISensorProperty GetProperty(SensorPropertyType type)
        {
            _sensor.CheckConnected();
            var instrument = _sensor.Instrument;
            switch (type)
            {
                case SensorPropertyType.Name:
                    return new SensorTextProperty(type, instrument.Name);
                case SensorPropertyType.Model:
                    return new SensorTextProperty(type, instrument.Model);
                case SensorPropertyType.SerialNumber:
                    return new SensorTextProperty(type, instrument.SerialNumber);
                case SensorPropertyType.Firmware:
                    return new SensorTextProperty(type, instrument.Firmware);
                default:
                    throw new OperationNotSupportedException($"Property {type} is not supported.");
            }
        }
    }

    /// <summary>
    /// The tilt of the instrument, which follows the horizontal angle because the stand is not exactly level.
    /// While streaming, TiltChanged is raised every 200 ms and TiltStateChanged when the state changes.
    /// </summary>
    internal sealed class SXTilt : SsiTiltBase
    {
        private readonly SXSeriesSensor _sensor;
        private readonly object _lock = new object();
        private Timer _timer;
        private TiltState? _lastState;

        public SXTilt(SXSeriesSensor sensor)
        {
            _sensor = sensor;
            StreamingState = StreamingState.Stopped;
        }

        public override IEnumerable<TiltState> ListSupportedTiltStates()
        {
            return new[] { TiltState.InCompensatorRange, TiltState.OutOfRange };
        }

        public override LevelTilt GetTilt()
        {
            _sensor.CheckConnected();
            double sighting, trunnion;
            _sensor.Instrument.GetTilt(out sighting, out trunnion);
            var inRange = Math.Abs(sighting) <= Instrument.CompensatorRange && Math.Abs(trunnion) <= Instrument.CompensatorRange;
            return new LevelTilt(inRange ? TiltState.InCompensatorRange : TiltState.OutOfRange, sighting, trunnion);
        }

        public override void StartStreamingTiltValues()
        {
            _sensor.CheckConnected();
            lock (_lock)
            {
                if (_timer != null)
                    return;
                _lastState = null;
                StreamingState = StreamingState.Started;
                _timer = new Timer(OnTimer, null, 0, 200);
            }
        }

        public override void StopStreamingTiltValues()
        {
            lock (_lock)
            {
                _timer?.Dispose();
                _timer = null;
                StreamingState = StreamingState.Stopped;
            }
        }

        private void OnTimer(object state)
        {
            LevelTilt tilt;
            try
            {
                tilt = GetTilt();
            }
            catch (NotConnectedException)
            {
                return;
            }
            bool stateChanged;
            lock (_lock)
            {
                if (_timer == null)
                    return;
                stateChanged = _lastState != tilt.State;
                _lastState = tilt.State;
            }
            if (stateChanged)
                OnTiltStateChanged(new TiltStateChangedEventArgs(tilt.State));
            OnTiltChanged(new TiltChangedEventArgs(tilt));
        }
    }

    internal sealed class SXTiltCompensator : SsiTiltCompensatorBase
    {
        private readonly SXSeriesSensor _sensor;

        public SXTiltCompensator(SXSeriesSensor sensor)
        {
            _sensor = sensor;
        }

        public override bool IsCompensatorEnabled => _sensor.Instrument.CompensatorEnabled;

        public override void EnableCompensator()
        {
            _sensor.CheckConnected();
            _sensor.Instrument.CompensatorEnabled = true;
        }

        public override void DisableCompensator()
        {
            _sensor.CheckConnected();
            _sensor.Instrument.CompensatorEnabled = false;
        }
    }

    internal sealed class StatusLightConfiguration : IStatusLightConfiguration
    {
        public StatusLightConfiguration(StatusLightType lightType, StatusLightState lightState)
        {
            LightType = lightType;
            LightState = lightState;
        }

        public StatusLightType LightType { get; }

        public StatusLightState LightState { get; set; }
    }

    internal sealed class SXStatusLight : ISsiStatusLight
    {
        private readonly SXSeriesSensor _sensor;

        public SXStatusLight(SXSeriesSensor sensor)
        {
            _sensor = sensor;
        }

        public InterfaceType InterfaceType => InterfaceType.StatusLight;

        public IEnumerable<IStatusLightConfiguration> GetStatusLightConfiguration()
        {
            _sensor.CheckConnected();
            var instrument = _sensor.Instrument;
            var state = instrument.StatusLightFlashing ? StatusLightState.Flashing : instrument.StatusLightOn ? StatusLightState.On : StatusLightState.Off;
            return new[] { new StatusLightConfiguration(StatusLightType.StatusLight, state) };
        }

        public IStatusLightConfiguration CreateStatusLightConfiguration(StatusLightType lightType)
        {
            return new StatusLightConfiguration(lightType, StatusLightState.Off);
        }

        public IAsyncResult BeginSetStatusLightConfiguration(IEnumerable<IStatusLightConfiguration> configurations, AsyncCallback callback, object state)
        {
            _sensor.CheckConnected();
            var list = configurations.ToList();
            return AsyncOperation.Begin(() =>
            {
                foreach (var configuration in list.Where(c => c.LightType == StatusLightType.StatusLight))
                {
                    _sensor.Instrument.StatusLightOn = configuration.LightState == StatusLightState.On;
                    _sensor.Instrument.StatusLightFlashing = configuration.LightState == StatusLightState.Flashing;
                }
            }, callback, state);
        }

        public void EndSetStatusLightConfiguration(IAsyncResult asyncResult)
        {
            AsyncOperation.End(asyncResult);
        }
    }

    /// <summary>The internal battery; its level falls while connected and is checked every second.</summary>
    internal sealed class SXPower : SsiPowerBase
    {
        private readonly SXSeriesSensor _sensor;
        private readonly InternalBattery _battery;
        private Timer _timer;

        public SXPower(SXSeriesSensor sensor)
        {
            _sensor = sensor;
            _battery = new InternalBattery("Internal battery", 100, BatteryChargingState.NotCharging, BatteryState.OK);
            CurrentPowerSource = _battery;
        }

        public override IEnumerable<TPowerSource> GetPowerSources<TPowerSource>()
        {
            return new IPowerSource[] { _battery }.OfType<TPowerSource>();
        }

        public void Start()
        {
            Update();
            _timer = new Timer(_ => Update(), null, 1000, 1000);
        }

        public void Stop()
        {
            _timer?.Dispose();
            _timer = null;
        }

        private void Update()
        {
            var level = _sensor.Instrument.BatteryLevel;
            var state = level < 5 ? BatteryState.Critical : level < 20 ? BatteryState.Low : BatteryState.OK;
            if (level == _battery.Level && state == _battery.State)
                return;
            _battery.Level = level;
            _battery.State = state;
            OnCurrentPowerSourceChanged(this, new PowerSourceEventArgs(_battery));
        }
    }

    internal sealed class SXWeather : ISsiTemperature, ISsiPressure
    {
        private readonly SXSeriesSensor _sensor;

        public SXWeather(SXSeriesSensor sensor)
        {
            _sensor = sensor;
        }

        public InterfaceType InterfaceType => InterfaceType.SensorProperties;

        public double GetTemperature()
        {
            _sensor.CheckConnected();
            return _sensor.Instrument.Temperature;
        }

        public double GetPressure()
        {
            _sensor.CheckConnected();
            return _sensor.Instrument.Pressure;
        }
    }

    /// <summary>The instrument's access point: its name (SSID) and channel; a new channel is taken at once.</summary>
    internal sealed class SXWifiConfiguration : SsiWifiConfigurationBase
    {
        private static readonly Channel[] Channels =
        {
            Channel.channel_1, Channel.channel_6, Channel.channel_11, Channel.channel_36, Channel.channel_40, Channel.channel_44, Channel.channel_48,
        };

        private readonly SXSeriesSensor _sensor;

        public SXWifiConfiguration(SXSeriesSensor sensor)
        {
            _sensor = sensor;
        }

        public override IEnumerable<WifiParameterType> ListSupportedWifiParameterTypes()
        {
            return new[] { WifiParameterType.Channel, WifiParameterType.SSID };
        }

        public override IWifiParameter CreateWifiParameter(WifiParameterType parameterType)
        {
            switch (parameterType)
            {
                case WifiParameterType.Channel:
                    return new WifiParameterChannel(Channels, _sensor.Instrument.WifiChannel, null);
                case WifiParameterType.SSID:
                    return new WifiParameterSSID(_sensor.Instrument.WifiSsid);
                default:
                    throw new OperationNotSupportedException($"Wi-Fi parameter {parameterType} is not supported.");
            }
        }

        public override WifiSettings GetWifiSettings()
        {
            _sensor.CheckConnected();
            return new WifiSettings(CreateWifiParameter(WifiParameterType.Channel), CreateWifiParameter(WifiParameterType.SSID));
        }

        public override void SetWifiSettings(WifiSettings settings)
        {
            _sensor.CheckConnected();
            foreach (var parameter in settings.Parameters)
            {
                if (parameter is IWifiParameterChannel channel)
                {
                    if (!Channels.Contains(channel.Channel))
                        throw new ArgumentOutOfRangeException(nameof(settings), $"Channel {channel.Channel} is not supported.");
                    _sensor.Instrument.WifiChannel = channel.Channel;
                }
                else if (parameter is IWifiParameterSSID)
                {
                    throw new OperationNotSupportedException("The SSID of the instrument is fixed.");
                }
            }
        }
    }
}
