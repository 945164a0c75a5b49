// Stand-in for the maker's SSI SDK (Brimeto.Ssi.Connection): connection states, types, settings and parameters.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Ssi
{
    public enum DisconnectMode
    {
        Default,
        Standard,
        KeepSurvey,
        Online,
        ReleaseInterfaces,
    }
}

namespace Brimeto.Ssi.Connection
{
    public enum ConnectionState
    {
        Disconnected,
        Connecting,
        Connected,
        Suspended,
        Disconnecting,
        Closed,
        Error,
        Online,
        Broken,
        Init,
        Closing,
        ConnectionLost,
    }

    public enum ConnectionType
    {
        Simulator,
        IP,
        IPWifi,
        WifiCable,
    }

    public enum ConnectionParameterType
    {
        IPSettings,
        WifiSettings,
    }

    public class ConnectionStateChangedEventArgs : EventArgs
    {
        public ConnectionStateChangedEventArgs(ConnectionState connectionState)
        {
            ConnectionState = connectionState;
        }

        public ConnectionState ConnectionState { get; }
    }

    public class ConnectionException : SsiException
    {
        public ConnectionException(string message, int errorCode) : base(message, errorCode) { }
    }

    /// <summary>A parameter of a connection.</summary>
    public interface IConnectionParameter
    {
        ConnectionParameterType Type { get; }
    }

    public interface IConnectionParameterIPSettings : IConnectionParameter
    {
        string Host { get; set; }

        int Port { get; set; }
    }

    public interface IConnectionParameterWifiSettings : IConnectionParameter
    {
        string Host { get; set; }

        int Port { get; set; }
    }

    /// <summary>How to reach a sensor: the connection type and its parameters.</summary>
    public class ConnectionSettings
    {
        private readonly List<IConnectionParameter> _parameters;

        public ConnectionSettings(ConnectionType connectionType)
            : this(connectionType, Enumerable.Empty<IConnectionParameter>())
        {
        }

        public ConnectionSettings(ConnectionType connectionType, IEnumerable<IConnectionParameter> parameters)
        {
            ConnectionType = connectionType;
            _parameters = new List<IConnectionParameter>(parameters ?? Enumerable.Empty<IConnectionParameter>());
        }

        public ConnectionType ConnectionType { get; }

        public IEnumerable<IConnectionParameter> Parameters => _parameters;

        /// <summary>The first parameter of the given kind, or null.</summary>
        public T GetParameter<T>() where T : class, IConnectionParameter
        {
            return _parameters.OfType<T>().FirstOrDefault();
        }
    }
}

namespace Brimeto.Ssi.DriverCommon.Connection
{
    using Brimeto.Ssi.Connection;

    public class ConnectionParameterIPSettings : IConnectionParameterIPSettings
    {
        public ConnectionParameterType Type => ConnectionParameterType.IPSettings;

        public string Host { get; set; }

        public int Port { get; set; }
    }

    public class ConnectionParameterWifiSettings : IConnectionParameterWifiSettings
    {
        public ConnectionParameterType Type => ConnectionParameterType.WifiSettings;

        public string Host { get; set; }

        public int Port { get; set; }
    }
}
