// Stand-in for the maker's SSI SDK (Brimeto.Ssi.DriverProxy.TotalStation.Windows.Bridge): a driver that bridges
// to a native total station driver named by the subclass. The native drivers are not here.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Brimeto.Ssi.Connection;
using Brimeto.Ssi.DriverCommon;

using Brimeto.Ssi.Interfaces;

namespace Brimeto.Ssi.DriverProxy.TotalStation.Windows.Bridge
{
    public abstract class ProxyTotalStationDriver : DriverBase
    {
        protected ProxyTotalStationDriver(IApplicationLicense license, string nativeDriverName)
            : base(license)
        {
            NativeDriverName = nativeDriverName;
        }

        /// <summary>Name of the native driver the bridge loads.</summary>
        public string NativeDriverName { get; }

        /// <summary>The information class the subclass names in its [SensorDriver] attribute.</summary>
        protected override IDriverInformation CreateDriverInformation()
        {
            var attribute = GetType().GetCustomAttribute<SensorDriverAttribute>(false);
            if (attribute == null)
                throw new InvalidOperationException(GetType().FullName + " has no SensorDriver attribute");
            return (IDriverInformation)Activator.CreateInstance(attribute.DriverInformationType, true);
        }

        protected override ISensor CreateSensorInternal()
        {
            return new ProxyTotalStationSensor(NativeDriverName);
        }
    }

    /// <summary>
    /// Sensor of a proxy driver. It talks to the instrument through the native driver the proxy names; the native
    /// drivers are not here, so it offers no connection and no features, and a connect fails.
    /// </summary>
    public class ProxyTotalStationSensor : SensorBase
    {
        private readonly Logger _logger;

        public ProxyTotalStationSensor(string nativeDriverName)
        {
            NativeDriverName = nativeDriverName;
            _logger = new Logger(nativeDriverName);
        }

        public string NativeDriverName { get; }

        protected override Logger Logger => _logger;

        public override T GetInterface<T>()
        {
            return default(T);
        }

        public override IEnumerable<InterfaceType> ListSupportedInterfaceTypes()
        {
            return Enumerable.Empty<InterfaceType>();
        }

        public override IEnumerable<ConnectionType> ListSupportedConnectionTypes()
        {
            return Enumerable.Empty<ConnectionType>();
        }

        public override IEnumerable<ConnectionParameterType> ListSupportedConnectionParameterTypes(ConnectionType connectionType)
        {
            return Enumerable.Empty<ConnectionParameterType>();
        }

        public override IEnumerable<DisconnectMode> ListSupportedDisconnectModes()
        {
            yield return DisconnectMode.Default;
        }

        public override IConnectionParameter CreateConnectionParameter(ConnectionParameterType connectionParameterType)
        {
            throw new OperationNotSupportedException($"Connection parameter {connectionParameterType} is not supported.");
        }

        public override void Connect(ConnectionSettings connectionSettings)
        {
            ConnectionState = ConnectionState.Connecting;
            ConnectionState = ConnectionState.Error;
            LogAndThrowException(Logger.GetMethodName(), new ConnectionException($"The native driver {NativeDriverName} is not available.", 0));
        }

        public override void CancelConnect()
        {
        }

        public override void Disconnect()
        {
            Disconnect(DisconnectMode.Default);
        }

        public override void Disconnect(DisconnectMode disconnectMode)
        {
            ConnectionState = ConnectionState.Disconnected;
        }
    }
}
