/*
 * Keeps one sensor connection for the whole program as static state: the sensor, a queue worker
 * that runs commands against it, a notificator that relays sensor events to subscribers, and a
 * count of attached event handlers. Initialize has to run first, or Subscribe and Notify do
 * nothing. CreateSensor then disposes any earlier sensor, starts a new queue worker, creates the
 * sensor from the driver and attaches the caller's handlers. Enqueue, ConnectionState,
 * IsQueueEmpty and GetInterface use these fields without null checks, so they need CreateSensor to
 * have run. Dispose stops the worker and releases the sensor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;

using Melvovex;
using Melvovex.Control;

using Brimeto.Ssi;
using Brimeto.Ssi.Connection;
using Brimeto.Ssi.Interfaces.Calibration;
using Brimeto.Ssi.Interfaces.SensorProperties;
using Brimeto.Ssi.Interfaces.WifiConfiguration;

namespace ProjectSally.Ssi
{
    public static class SensorManager
    {
        public const double VerticalLimit = 2.6;   // Vertical Limit

        static QueueWorker _queueWorker;
        static Notificator<SensorEventType, object> _notificator;
        static ISensor _sensor;

        /// <summary>
        /// Maps an event name to the number of handlers this class has attached under that name.
        /// CountUp and CountDown keep it, and its only use is trace logging.
        /// </summary>
        static Dictionary<string, int> _events = new Dictionary<string, int>();
#region Property
        public static bool IsValidSensor => _sensor != null;
        /// <summary>
        /// Unlike IsValidSensor, this does not check _sensor, so it throws when no sensor exists.
        /// </summary>
        public static ConnectionState ConnectionState => _sensor.ConnectionState;

        public static string Name
        {
            get
            {
                // Gives "Unknown" when there is no sensor, the sensor lacks the property, or the
                // lookup threw (GetProperty then returns null). Model, SerialNumber and FwNumber
                // follow the same pattern.
                return GetProperty<ISensorNameProperty>(SensorPropertyType.Name) != null ? GetProperty<ISensorNameProperty>(SensorPropertyType.Name).Value : "Unknown";
            }
        }
        public static string Model
        {
            get
            {
                return GetProperty<ISensorModelProperty>(SensorPropertyType.Model) != null ? GetProperty<ISensorModelProperty>(SensorPropertyType.Model).Value : "Unknown";
            }
        }
        public static string SerialNumber
        {
            get
            {
                return GetProperty<ISensorSerialNumberProperty>(SensorPropertyType.SerialNumber) != null ? GetProperty<ISensorSerialNumberProperty>(SensorPropertyType.SerialNumber).Value : "Unknown";
            }
        }
        public static string FwNumber
        {
            get
            {
                return GetProperty<ISensorFirmwareProperty>(SensorPropertyType.Firmware) != null ? GetProperty<ISensorFirmwareProperty>(SensorPropertyType.Firmware).Value : "Unknown";
            }
        }

        public static bool IsQueueEmpty => _queueWorker.IsEmpty;
#endregion

#region Base(Initilialize, Dispose)
        /// <summary>
        /// Only the notificator is built here. Creation errors are logged and reported as false
        /// instead of being thrown.
        /// </summary>
        public static bool Initialize()
        {
            try
            {
                //Notificator
                _notificator = Notificator<SensorEventType, object>.Create();

                return true;
            }
            catch (Exception exp)
            {
                Logger.Error(exp);
                return false;
            }
        }
        /// <summary>
        /// Exceptions from disposing the sensor are swallowed, but the finally block still clears
        /// the field, so IsValidSensor reads false afterwards.
        /// </summary>
        public static void Dispose()
        {
            //Close QueueWorker
            _queueWorker?.Stop();
            
            //Sensor
            if (_sensor != null)
            {
                try
                {
                    _sensor.Dispose();
                }
                catch (Exception)
                {
                }
                finally
                {
                    _sensor = null;
                }
            }
        }
        /// <summary>
        /// The old sensor is torn down on the thread pool and awaited, so the new sensor is created
        /// only after the old one is disposed. For -= to detach anything, con and error must be the
        /// same delegate instances given in the earlier call.
        /// </summary>
        public static async Task CreateSensor(EventHandler<ConnectionStateChangedEventArgs> con, EventHandler<SensorErrorEventArgs> error)
        {
            if (_sensor != null)
            {
                //try dispose current sensor
                await Task.Run(() =>
                {
                    try
                    {
                        // The counts go down before detaching. CountDown clamps at zero, so a
                        // first call with no earlier count logs nothing.
                        CountDown("ConnectionStateChanged");
                        CountDown("ErrorOccurred");

                        //EventRemove---------------
                        _sensor.ConnectionStateChanged -= con;
                        _sensor.ErrorOccurred -= error;
                        _sensor.Dispose();
                    }
                    catch (Exception)
                    {
                    }
                    finally
                    {
                        // Cleared in finally, so a failed Dispose still leaves the way open for
                        // the new sensor below.
                        _sensor = null;
                    }
                });

            }

            _queueWorker = QueueWorker.StartNew(10);
            // Needs DriverManager.Driver to be set. The sensor is created unconnected, and
            // BeginConnect is the next step.
            _sensor = DriverManager.Driver.CreateSensor();

            //EventAdd---------------
            CountUp("ConnectionStateChanged");
            CountUp("ErrorOccurred");
            _sensor.ConnectionStateChanged += con;
            _sensor.ErrorOccurred += error;
        }
#endregion

#region StandardMethod
        /// <summary>
        /// Unless ignoreStopMeasure is true, any running measurement and tracking are stopped
        /// first, so the queued command does not compete with them for the instrument. The returned
        /// string comes from the queue worker. The managers name the waiting flag in three ways:
        /// postponed and sync hold the queue until CompleteWorker; isAfterCompleting and add do
        /// not change how the item is queued (it runs after the items queued before it).
        /// </summary>
        public static string Enqueue(Action<string> action, bool postponed = false, bool ignoreStopMeasure = false, bool sync = false, bool add = true, bool isAfterCompleting = false)
        {
            // sync is treated exactly like postponed: either one makes the queued item hold the
            // queue.
            postponed = postponed || sync;
            // Passing true skips this step, so a command can be queued while a measurement or
            // tracking keeps running.
            if(ignoreStopMeasure == false)
            {
                MeasurementManager.CancelMeasurement(false);
                TrackingManager.ForceStopTracking();
            }

            //Standby
            return _queueWorker.Standby(new QueueItem(action, postponed));
        }
        /// <summary>
        /// Unlike Enqueue, this never stops measurement or tracking. The action goes through the
        /// worker's cancel path as a CancelQueueItem.
        /// </summary>
        public static string EnqueueCancel(Action<string> action)
        {
            //Cancel
            return _queueWorker.Cancel(new CancelQueueItem(action));
        }
        public static void CompleteWorker()
        {
            _queueWorker.Complete();
        }

        public static void Subscribe(SensorEventType type, Action<object> action)
        {
            // Calls made before Initialize are dropped silently, not queued for later.
            if (_notificator == null) return;            
            _notificator.Subscribe(type, action);
        }
        public static void Notify(SensorEventType type, object item)
        {
            if (_notificator == null) return;
            _notificator.Notify(type, item);
        }

        /// <summary>
        /// Uses _sensor directly, so a sensor must exist. The result is whatever the sensor returns
        /// for that interface type.
        /// </summary>
        public static TSsiInterface GetInterface<TSsiInterface>() where TSsiInterface : class, ISsiInterface
        {
            return _sensor.GetInterface<TSsiInterface>();
        }
#endregion

#region ConnectProc
        public static void BeginConnect(ConnectionType type, string host, AsyncCallback callback)
        {
            if (_sensor == null) return;

            // The simulator needs no address, so host is ignored on this path.
            if (type == ConnectionType.Simulator)
            {
                _sensor.BeginConnect(new ConnectionSettings(ConnectionType.Simulator), callback);
            }
            else
            {
                List<IConnectionParameter> parameters = new List<IConnectionParameter>();
                IConnectionParameterIPSettings settings = _sensor.CreateConnectionParameter(ConnectionParameterType.IPSettings) as IConnectionParameterIPSettings;
                settings.Host = host;
                settings.Port = 5555;
                parameters.Add(settings);
                _sensor.BeginConnect(new ConnectionSettings(type, parameters), callback);
            }
        }
        public static void EndConnect(IAsyncResult ar)
        {
            if (_sensor == null) return;
            _sensor.EndConnect(ar);
        }

        public static void BeginDisconnect(DisconnectMode mode, AsyncCallback callback, object state = null)
        {
            if (_sensor == null) return;
            // When the sensor does not support the requested mode, the overload without a mode is
            // used, so the sensor's own default disconnect applies.
            if (_sensor.IsSupported(mode))
            {
                _sensor.BeginDisconnect(mode, callback, state);
            }
            else
            {
                _sensor.BeginDisconnect(callback, state);
            }
        }
        public static void EndDisconnect(IAsyncResult ar)
        {
            if (_sensor == null) return;
            _sensor.EndDisconnect(ar);
        }
        public static void CancelConnect()
        {
            if (_sensor == null) return;
            _sensor.CancelConnect();
        }
#endregion

#region WifiChannelM
        /// <summary>
        /// The only WiFi method here that checks for a missing sensor or interface. Call it before
        /// GetChannelParameter or SetChannelParameter.
        /// </summary>
        public static bool IsSupportedChannel()
        {
            if (_sensor == null) return false;

            ISsiWifiConfiguration iface = _sensor.GetInterface<ISsiWifiConfiguration>();
            if (iface == null) return false;

            return iface.IsSupported(WifiParameterType.Channel);
        }
        public static IWifiParameterChannel GetChannelParameter()
        {
            ISsiWifiConfiguration iface = _sensor.GetInterface<ISsiWifiConfiguration>();
            // Returns null when the current settings contain no channel parameter.
            return iface.GetWifiSettings().Parameters.FirstOrDefault(x => x.Type == WifiParameterType.Channel) as IWifiParameterChannel;
        }
        public static void SetChannelParameter(Channel channel)
        {
            ISsiWifiConfiguration iface = _sensor.GetInterface<ISsiWifiConfiguration>();
            // The current channel parameter object is changed and written back on its own, so only
            // the channel is sent in the new WifiSettings.
            IWifiParameterChannel param = iface.GetWifiSettings().Parameters.FirstOrDefault(x => x.Type == WifiParameterType.Channel) as IWifiParameterChannel;
            param.Channel = channel;

            iface.SetWifiSettings(new WifiSettings(param));
        }
#endregion

#region Logger
        public static void ErrorExt(Exception exp)
        {
            // A not-connected error is logged as a fixed message without the exception, which
            // keeps the log short for that common case.
            if (exp is NotConnectedException)
            {
                Logger.Error(null, "Sensor is not connected.");
            }
            else
            {
                Logger.Error(exp);
            }
        }
        public static void ErrorExt(Exception exp, string message)
        {
            if (exp is NotConnectedException)
            {
                // For example, message "Read name" logs "Read name : Sensor is not connected.".
                Logger.Error(null, message + " : Sensor is not connected.");
            }
            else
            {
                Logger.Error(exp, message);
            }
        }
#endregion

#region Invoke
        public static ISsiCalibration GetCalibrationInterface()
        {
            // Goes through reflection, not a direct generic call. The as cast gives null if the
            // result is not an ISsiCalibration.
            return InvokeGetInterface(_sensor, typeof(ISsiCalibration)) as ISsiCalibration;
        }
#endregion

#region Events
        public static void CountUp(string key)
        {
            //Add dictinary
            if (!_events.ContainsKey(key))
            {
                // Unknown keys start at zero, so the first CountUp for a key logs 1.
                _events.Add(key, 0);
            }

            _events[key]++;
            Logger.Trace(string.Format("Event_{0}:{1}", key, _events[key]));
        }
        public static void CountDown(string key)
        {
            //Add dictinary
            if (!_events.ContainsKey(key))
            {
                _events.Add(key, 0);
            }

            // Example: a count of 2 becomes 1 and logs "Event_ErrorOccurred:1". A missing key is
            // added as 0, goes to -1, is reset to 0, and the method returns without logging.
            _events[key]--;

            //Zero check
            if (_events[key] < 0)
            {
                _events[key] = 0;
                return;
            }
            Logger.Trace(string.Format("Event_{0}:{1}", key, _events[key]));
        }
#endregion
#region Support
        /// <summary>
        /// For the interface types used here, default(T) is null, so callers test for null. Errors
        /// in the lookup, including a failed cast to T, are logged through ErrorExt and also give
        /// null.
        /// </summary>
        private static T GetProperty<T>(SensorPropertyType type) where T : ISensorProperty
        {
            if (_sensor == null) return default(T);

            try
            {
                ISsiSensorProperties sensorProperties = GetInterface<ISsiSensorProperties>();
                if (sensorProperties.HasProperty(type))
                {
                    return (T)sensorProperties.GetProperty(type);
                }
            }
            catch (Exception exp)
            {
                ErrorExt(exp);
            }

            return default(T);
        }

        private static ISsiInterface InvokeGetInterface(ISsiInterfaceProvider interfaceProvider, Type ssiInterface)
        {
            // The empty type array picks the parameterless GetInterface declared on
            // ISsiInterfaceProvider. MakeGenericMethod then closes it over the requested interface
            // type before it is invoked on the provider with no arguments.
            var methodInfo = typeof(ISsiInterfaceProvider).GetMethod("GetInterface", new Type[] { });
            methodInfo = methodInfo.MakeGenericMethod(new Type[] { ssiInterface });
            return (ISsiInterface)methodInfo.Invoke(interfaceProvider, null);
        }
#endregion
    }
}
