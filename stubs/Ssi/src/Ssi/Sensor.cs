// Stand-in for the maker's SSI SDK (Brimeto.Ssi): the sensor contract, the feature interfaces it hands out,
// and the values shared by all features.
using System;
using System.Collections.Generic;
using Brimeto.Ssi.Connection;

namespace Brimeto.Ssi
{
    /// <summary>Kinds of feature interfaces a sensor can offer.</summary>
    public enum InterfaceType
    {
        SensorProperties,
        Vision,
        Power,
        Tilt,
        TiltCompensator,
        Face,
        IdleAngles,
        Targets,
        InstrumentFiles,
        Calibration,
        Diagnostics,
        WifiConfiguration,
        InternalMotionSensor,
        Scanner,
        Servo,
        Joystick,
        Measurement,
        Tracking,
        Search,
        StatusLight,
        Angles,
    }

    /// <summary>A feature of a sensor.</summary>
    public interface ISsiInterface
    {
        InterfaceType InterfaceType { get; }
    }

    /// <summary>Hands out the feature interfaces of a sensor.</summary>
    public interface ISsiInterfaceProvider
    {
        /// <summary>The feature of the given type, or null when the sensor does not offer it.</summary>
        T GetInterface<T>() where T : ISsiInterface;

        IEnumerable<InterfaceType> ListSupportedInterfaceTypes();
    }

    /// <summary>A device reached through a driver.</summary>
    public interface ISensor : ISsiInterfaceProvider, IDisposable
    {
        ConnectionState ConnectionState { get; }

        event EventHandler<ConnectionStateChangedEventArgs> ConnectionStateChanged;

        event EventHandler<SensorErrorEventArgs> ErrorOccurred;

        IEnumerable<ConnectionType> ListSupportedConnectionTypes();

        IEnumerable<ConnectionParameterType> ListSupportedConnectionParameterTypes(ConnectionType connectionType);

        IEnumerable<DisconnectMode> ListSupportedDisconnectModes();

        bool IsSupported(DisconnectMode disconnectMode);

        IConnectionParameter CreateConnectionParameter(ConnectionParameterType connectionParameterType);

        void Connect(ConnectionSettings connectionSettings);

        IAsyncResult BeginConnect(ConnectionSettings connectionSettings, AsyncCallback callback, object state = null);

        void EndConnect(IAsyncResult asyncResult);

        void CancelConnect();

        void Disconnect();

        void Disconnect(DisconnectMode disconnectMode);

        IAsyncResult BeginDisconnect(AsyncCallback callback, object state);

        IAsyncResult BeginDisconnect(DisconnectMode disconnectMode, AsyncCallback callback, object state);

        void EndDisconnect(IAsyncResult asyncResult);
    }

    /// <summary>An error a sensor reports outside of a call.</summary>
    public class SensorErrorEventArgs : EventArgs
    {
        public SensorErrorEventArgs(object sensor, Exception exception)
        {
            Sensor = sensor;
            Exception = exception;
        }

        public object Sensor { get; }

        public Exception Exception { get; }
    }

    /// <summary>A horizontal and a vertical angle in radians.</summary>
    public struct SphericalAngles
    {
        public SphericalAngles(double horizontalAngle, double verticalAngle)
        {
            HorizontalAngle = horizontalAngle;
            VerticalAngle = verticalAngle;
        }

        public double HorizontalAngle { get; }

        public double VerticalAngle { get; }

        /// <summary>True when neither angle holds a value (both zero or not a number).</summary>
        public bool IsEmpty => IsNone(HorizontalAngle) && IsNone(VerticalAngle);

        private static bool IsNone(double value)
        {
            return value == 0.0 || double.IsNaN(value);
        }
    }
}
