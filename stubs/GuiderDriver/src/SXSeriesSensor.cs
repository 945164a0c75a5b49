// Stand-in for the maker's instrument driver: the sensor of the SX series driver. It connects to the simulated
// instrument on this machine (IP settings naming this machine, port 5555, or the simulator connection) and hands
// out the instrument's features.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Threading;
using Brimeto.Ssi.Connection;
using Brimeto.Ssi.DriverCommon;
using Brimeto.Ssi.DriverCommon.Connection;

namespace Brimeto.Ssi.Driver.XNPSharp.SXSeries.Windows
{
    internal sealed class SXSeriesSensor : SensorBase
    {
        /// <summary>The port the instrument answers on.</summary>
        public const int InstrumentPort = 5555;

        private static readonly Logger SensorLogger = new Logger("SXSeries");

        private readonly List<ISsiInterface> _features;
        private int _connectAttempt;

        public SXSeriesSensor(Instrument instrument)
        {
            Instrument = instrument;
            Targets = new SXTargets(this);
            Power = new SXPower(this);
            Tilt = new SXTilt(this);
            IdleAngles = new SXIdleAngles(this);
            Tracking = new SXTracking(this);
            Joystick = new SXJoystick(this);
            Vision = new SXVision(this);
            var weather = new SXWeather(this);
            _features = new List<ISsiInterface>
            {
                new SXSensorProperties(this), IdleAngles, new SXHorizontalAngleAdjustment(this), new SXFace(this),
                new SXServo(this), Joystick, new SXMeasurement(this), Tracking, Targets, new SXSearch(this),
                new SXTargetAiming(this), Tilt, new SXTiltCompensator(this), new SXStatusLight(this), Power,
                weather, new SXWifiConfiguration(this), new SXScanner(this), Vision, new SXCalibration(this),
            };
        }

        public Instrument Instrument { get; }

        public SXTargets Targets { get; }

        private SXPower Power { get; }

        private SXTilt Tilt { get; }

        private SXIdleAngles IdleAngles { get; }

        private SXTracking Tracking { get; }

        private SXJoystick Joystick { get; }

        private SXVision Vision { get; }

        protected override Logger Logger => SensorLogger;

        /// <summary>Throws NotConnectedException unless the sensor is connected.</summary>
        public void CheckConnected()
        {
            if (ConnectionState != ConnectionState.Connected)
                throw new NotConnectedException("The sensor is not connected.");
        }

        public override T GetInterface<T>()
        {
            return _features.OfType<T>().FirstOrDefault();
        }

        public override IEnumerable<InterfaceType> ListSupportedInterfaceTypes()
        {
            return _features.Select(f => f.InterfaceType).Distinct().ToList();
        }

        public override IEnumerable<ConnectionType> ListSupportedConnectionTypes()
        {
            return new[] { ConnectionType.Simulator, ConnectionType.IP, ConnectionType.IPWifi, ConnectionType.WifiCable };
        }

        public override IEnumerable<ConnectionParameterType> ListSupportedConnectionParameterTypes(ConnectionType connectionType)
        {
            return connectionType == ConnectionType.Simulator ? new ConnectionParameterType[0] : new[] { ConnectionParameterType.IPSettings };
        }

        public override IEnumerable<DisconnectMode> ListSupportedDisconnectModes()
        {
            return new[] { DisconnectMode.Default, DisconnectMode.KeepSurvey };
        }

        public override IConnectionParameter CreateConnectionParameter(ConnectionParameterType connectionParameterType)
        {
            switch (connectionParameterType)
            {
                case ConnectionParameterType.IPSettings:
                    return new ConnectionParameterIPSettings { Port = InstrumentPort };
                case ConnectionParameterType.WifiSettings:
                    return new ConnectionParameterWifiSettings { Port = InstrumentPort };
                default:
                    throw new OperationNotSupportedException($"Connection parameter {connectionParameterType} is not supported.");
            }
        }

        /// <summary>
        /// Connecting takes a moment (Connecting, then Connected). The instrument is on this machine: an address of
        /// another machine, or another port, finds no instrument; an instrument held by another connection is in use.
        /// </summary>
        public override void Connect(ConnectionSettings connectionSettings)
        {
            if (connectionSettings == null)
                throw new ArgumentNullException(nameof(connectionSettings));
            if (ConnectionState == ConnectionState.Connected)
                throw new AlreadyConnectedException("The sensor is already connected.");
            if (!ListSupportedConnectionTypes().Contains(connectionSettings.ConnectionType))
                throw new OperationNotSupportedException($"Connection type {connectionSettings.ConnectionType} is not supported.");
            if (connectionSettings.ConnectionType != ConnectionType.Simulator)
            {
                var ip = connectionSettings.GetParameter<IConnectionParameterIPSettings>();
                if (ip == null || string.IsNullOrEmpty(ip.Host))
                    throw new ConnectionException("No instrument address was given.", 1);
                if (ip.Port != InstrumentPort || !IsThisMachine(ip.Host))
                    throw new ConnectionException($"No instrument answers at {ip.Host}:{ip.Port}.", 2);
            }

            var attempt = Interlocked.Increment(ref _connectAttempt);
            InfoLog("Connect", "{0}", connectionSettings.ConnectionType);
            ConnectionState = ConnectionState.Connecting;
            for (var i = 0; i < 5; i++)
            {
                Thread.Sleep(20);
                if (_connectAttempt != attempt)
                {
                    ConnectionState = ConnectionState.Disconnected;
                    throw new OperationCanceledException("The connection was cancelled.");
                }
            }
            if (!Instrument.TryHold(this))
            {
                ConnectionState = ConnectionState.Disconnected;
                throw new InstrumentInUseException("The instrument is in use by another connection.", 3);
            }
            Instrument.ConnectedSince = DateTime.UtcNow;
            ConnectionState = ConnectionState.Connected;
            Power.Start();
        }

        public override void CancelConnect()
        {
            Interlocked.Increment(ref _connectAttempt);
        }

        public override void Disconnect()
        {
            Disconnect(DisconnectMode.Default);
        }

        /// <summary>Ends every stream and motion and frees the instrument.</summary>
        public override void Disconnect(DisconnectMode disconnectMode)
        {
            if (ConnectionState == ConnectionState.Disconnected)
                return;
            InfoLog("Disconnect", "{0}", disconnectMode);
            ConnectionState = ConnectionState.Disconnecting;
            Power.Stop();
            Tilt.StopStreamingTiltValues();
            IdleAngles.StopStreamingIdleAngles();
            Tracking.StopTracking();
            Joystick.StopJoystick();
            Vision.StopAll();
            Instrument.Stop();
            Instrument.Release(this);
            ConnectionState = ConnectionState.Disconnected;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                Disconnect();
            base.Dispose(disposing);
        }

        private static bool IsThisMachine(string host)
        {
            IPAddress[] addresses;
            try
            {
                IPAddress address;
                addresses = IPAddress.TryParse(host, out address) ? new[] { address } : Dns.GetHostAddresses(host);
            }
            catch (Exception)
            {
                return false;
            }
            if (addresses.Any(IPAddress.IsLoopback))
                return true;
            var local = NetworkInterface.GetAllNetworkInterfaces()
                .SelectMany(n => n.GetIPProperties().UnicastAddresses)
                .Select(u => u.Address);
            return addresses.Any(a => local.Contains(a));
        }
    }
}
