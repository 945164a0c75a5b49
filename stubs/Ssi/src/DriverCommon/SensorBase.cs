// Stand-in for the maker's SSI SDK (Brimeto.Ssi.DriverCommon): base class of sensors; holds the connection state,
// the events and the logging that sensors share. What a device does is left to the subclass.
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Ssi.Connection;

namespace Brimeto.Ssi.DriverCommon
{
    public abstract class SensorBase : ISensor
    {
        private ConnectionState _connectionState = ConnectionState.Disconnected;

        public event EventHandler<ConnectionStateChangedEventArgs> ConnectionStateChanged;

        public event EventHandler<SensorErrorEventArgs> ErrorOccurred;

        /// <summary>The state of the connection; setting a new value raises ConnectionStateChanged.</summary>
        public ConnectionState ConnectionState
        {
            get { return _connectionState; }
            protected set
            {
                if (_connectionState == value)
                    return;
                _connectionState = value;
                ConnectionStateChanged?.Invoke(this, new ConnectionStateChangedEventArgs(value));
            }
        }

        protected abstract Logger Logger { get; }

        public abstract T GetInterface<T>() where T : ISsiInterface;

        public abstract IEnumerable<InterfaceType> ListSupportedInterfaceTypes();

        public abstract IEnumerable<ConnectionType> ListSupportedConnectionTypes();

        public abstract IEnumerable<ConnectionParameterType> ListSupportedConnectionParameterTypes(ConnectionType connectionType);

        public abstract IEnumerable<DisconnectMode> ListSupportedDisconnectModes();

        public bool IsSupported(DisconnectMode disconnectMode)
        {
            return ListSupportedDisconnectModes().Contains(disconnectMode);
        }

        public abstract IConnectionParameter CreateConnectionParameter(ConnectionParameterType connectionParameterType);

        public abstract void Connect(ConnectionSettings connectionSettings);

        public abstract void CancelConnect();

        public abstract void Disconnect();

        public abstract void Disconnect(DisconnectMode disconnectMode);

        public IAsyncResult BeginConnect(ConnectionSettings connectionSettings, AsyncCallback callback, object state = null)
        {
            return AsyncOperation.Begin(() => Connect(connectionSettings), callback, state);
        }

        /// <summary>Waits for the connect to end and throws what it threw.</summary>
        public void EndConnect(IAsyncResult asyncResult)
        {
            AsyncOperation.End(asyncResult);
        }

        public IAsyncResult BeginDisconnect(AsyncCallback callback, object state)
        {
            return AsyncOperation.Begin(Disconnect, callback, state);
        }

        public IAsyncResult BeginDisconnect(DisconnectMode disconnectMode, AsyncCallback callback, object state)
        {
            return AsyncOperation.Begin(() => Disconnect(disconnectMode), callback, state);
        }

        public void EndDisconnect(IAsyncResult asyncResult)
        {
            AsyncOperation.End(asyncResult);
        }

        protected virtual void OnErrorOccurred(SensorErrorEventArgs e)
        {
            ErrorOccurred?.Invoke(this, e);
        }

        protected void InfoLog(string tag, string format, params object[] args)
        {
            Logger?.Info(tag, format, args);
        }

        protected void ErrorLog(string tag, Exception exception, string format, params object[] args)
        {
            Logger?.Error(tag, exception, format, args);
        }

        public void LogAndThrowException(string tag, Exception exception)
        {
            LogAndThrowException(tag, exception, string.Empty);
        }

        /// <summary>Logs the exception and throws it.</summary>
        public void LogAndThrowException(string tag, Exception exception, string format, params object[] args)
        {
            ErrorLog(tag, exception, format, args);
            throw exception;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
        }
    }
}
