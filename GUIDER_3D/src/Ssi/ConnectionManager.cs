/*
 * Manages the connection between this application and a surveying sensor, over the instrument's
 * Wi-Fi network or a cable network adapter, through a shared set of static flags. Connect,
 * AutoConnect and CableConenct reset the retry state and call InternalConnect or
 * InternalCableConenct. Those create the sensor, resolve a host address and queue a BeginConnect
 * job on SensorManager's worker. OnConnectionCompleted retries up to MaxTryCount, and
 * OnConnectionStateChanged tracks the live state, holding off a reported link loss for a grace
 * period before forcing Disconnect. Each queued connect or disconnect job ends with
 * SensorManager.CompleteWorker, either in its completion callback or on its own error path.
 */
using Melvovex;
using MessageDefine;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using Brimeto.Csi.IO;
using Brimeto.Csi.IO.Win32;
using Brimeto.Ssi;
using Brimeto.Ssi.Connection;
using Brimeto.Ssi.Interfaces.Scanner;
using Brimeto.Ssi.Interfaces.Vision.Panorama;
using Brimeto.Ssi.Interfaces.Power;
using Brimeto.Ssi.Interfaces.Vision;
using ConnectionState = Brimeto.Ssi.Connection.ConnectionState;

namespace ProjectSally.Ssi
{
    public static class ConnectionManager
    {
        #region Static properties methods

        /// <summary>
        /// True from the moment a connect call starts until ForceNotify runs or
        /// OnConnectionCompleted succeeds.
        /// </summary>
        public static bool IsConnecting { get; private set; }
        /// <summary>
        /// Set from connection state events and by a successful OnConnectionCompleted; cleared
        /// after a link-down timeout. Disconnect does nothing while this is false.
        /// </summary>
        public static bool IsConnected { get; private set; }
        /// <summary>
        /// When true, ending the connect attempt, whether it succeeds or fails, calls
        /// App.StartupComplete once and then clears this flag.
        /// </summary>
        public static bool IsAutoConnect { get; private set; }
        /// <summary>
        /// Set from outside this class. While true, OnConnectionStateChanged ignores every event,
        /// and InternalConnect goes ahead even if IsConnected is true.
        /// </summary>
        public static bool IsSwitchingWifiChannel { get; set; }
        /// <summary>
        /// Set when the link-down grace timer expires. While set, further Connected and Closed
        /// events are ignored.
        /// </summary>
        public static bool LinkDowned { get; private set; }
        #endregion

        #region Public static methods

        /// <summary>
        /// Wi-Fi connect used for automatic startup. It leaves _allNetworks null, so the first
        /// attempt and every retry run a fresh network search.
        /// </summary>
        public static async Task<bool> AutoConnect(string ssid, Func<string, string, Task<bool>> reconnect = null)
        {
            _tryCount = 1;
            _isSsidConnect = true;
            _isCableConnect = false;
            _ssid = ssid;
            _allNetworks = null;
            _canceled = false;
            IsAutoConnect = true;
            IsConnecting = true;
            return await InternalConnect(null, ssid, reconnect);
        }

        /// <summary>
        /// Wi-Fi connect with a network list already found by the caller. The list is kept in
        /// _allNetworks so that retries reuse it instead of searching again.
        /// </summary>
        public static async Task<bool> Connect(IEnumerable<IWifiDevice> allNetworks, string ssid, Func<string, string, Task<bool>> reconnect = null)
        {
            _tryCount = 1;
            _isSsidConnect = true;
            _isCableConnect = false;
            _ssid = ssid;
            _allNetworks = allNetworks;
            _canceled = false;
            IsAutoConnect = false;
            IsConnecting = true;
            return await InternalConnect(allNetworks, ssid, reconnect);
        }

        /// <summary>
        /// Reports a cable link only when the matching adapter has received an address from a DHCP
        /// server. A present adapter with no DHCP server counts as not connected.
        /// </summary>
        public static bool CheckCableConnect()
        {
            try
            {
                // The adapter is picked by a substring of its description, and the first match
                // wins.
                var nic = NetworkInterface.GetAllNetworkInterfaces().FirstOrDefault(x => x.Description.Contains("Brimeto Optical Instrument"));
                if (nic != null)
                {
                    var prop = nic.GetIPProperties();
                    return prop.DhcpServerAddresses.Count > 0;
                }
                return false;
            }
            finally
            {
            }
        }

        /// <summary>
        /// Cable counterpart of Connect. The SSID and network list are cleared so that
        /// OnConnectionCompleted retries through InternalCableConenct.
        /// </summary>
        public static async Task<bool> CableConenct(bool isAutoConnect = false)
        {
            _tryCount = 1;
            _isSsidConnect = false;
            _isCableConnect = true;
            _ssid = string.Empty;
            _allNetworks = null;
            _canceled = false;
            IsAutoConnect = isAutoConnect;
            IsConnecting = true;
            return await InternalCableConenct();
        }

        /// <summary>
        /// Returns true once the disconnect job is queued, not once the sensor has disconnected.
        /// The optional callback travels through BeginDisconnect, and OnDisconnectCompleted runs it
        /// when it comes back as the async state.
        /// </summary>
        public static async Task<bool> Disconnect(DisconnectMode mode = DisconnectMode.KeepSurvey, Action disconnected = null)
        {
            if (!IsConnected || !SensorManager.IsValidSensor)
            {
                return false;
            }

            // Disable sensor events
            AngleManager.Dispose();
            // Managers are disposed before the job is queued, so their sensor events stop while
            // the disconnect is still pending.
            MeasurementManager.Dispose();
            TiltManager.Dispose();
            TrackingManager.Dispose();
            TargetsManager.Dispose();
            JoystickManager.Dispose();
            ServoManager.Dispose();
            StatusManager.Dispose();
            await VisionManager.Dispose();
            ScanManager.Dispose();
            LightManager.Dispose();

            SensorManager.Enqueue(async (id) =>
            {
                try
                {
                    Logger.Info($"BeginDisconnect() : DisconnectMode=[{mode}]");
                    // OnDisconnectCompleted later calls CompleteWorker, which frees the worker for
                    // the next job.
                    SensorManager.BeginDisconnect(mode, OnDisconnectCompleted, disconnected);
                }
                catch (Exception exp)
                {
                    // If BeginDisconnect throws, no completion callback will come. This branch
                    // reports Disconnected, disposes the managers again and frees the worker
                    // itself.
                    ForceNotify(ConnectionState.Disconnected);
                    SensorManager.ErrorExt(exp, "BeginDisconnect()");

                    // Disable sensor events
                    AngleManager.Dispose();
                    MeasurementManager.Dispose();
                    TiltManager.Dispose();
                    TrackingManager.Dispose();
                    TargetsManager.Dispose();
                    JoystickManager.Dispose();
                    ServoManager.Dispose();
                    StatusManager.Dispose();
                    await VisionManager.Dispose();
                    ScanManager.Dispose();
                    LightManager.Dispose();

                    SensorManager.CompleteWorker();
                }
            });

            return true;
        }

        /// <summary>
        /// Returns true only when a cancel job was queued for a connect that is in progress. In
        /// every other case it reports Disconnected at once and returns false.
        /// </summary>
        public static bool CancelConnect()
        {
            // Set before anything else, so that connect jobs still waiting in the queue see it and
            // stop without calling BeginConnect.
            _canceled = true;
            if (SensorManager.IsValidSensor)
            {
                if (SensorManager.ConnectionState == ConnectionState.Connecting)
                {
                    SensorManager.EnqueueCancel((id) =>
                    {
                        try
                        {
                            Logger.Info("CancelConnect()");
                            // Raising the count to its maximum makes OnConnectionCompleted report
                            // Disconnected after the cancelled attempt instead of retrying.
                            _tryCount = MaxTryCount;
                            SensorManager.CancelConnect();
                            // Acts as a watchdog. If EndConnect has not arrived within 10 seconds,
                            // ForceCancelTimer_Tick frees the worker and reports Disconnected.
                            // OnConnectionCompleted stops this timer when the callback does
                            // arrive.
                            _forceCancelTimer = new System.Windows.Threading.DispatcherTimer(System.Windows.Threading.DispatcherPriority.Background)
                            {
                                Interval = TimeSpan.FromSeconds(10)
                            };
                            _forceCancelTimer.Tick += ForceCancelTimer_Tick;
                            _forceCancelTimer.Start();
                        }
                        catch (Exception exp)
                        {
                            SensorManager.ErrorExt(exp, "CancelConnect()");
                        }
                    });
                    return true;
                }
            }
            ForceNotify(ConnectionState.Disconnected);
            return false;
        }

        /// <summary>
        /// Only one discovery runs at a time. A caller that arrives during a search polls once per
        /// second and then returns the shared _availableDevices. That value stays null if the
        /// search threw, because the catch path returns a fresh empty list without storing it.
        /// </summary>
        public static async Task<IEnumerable<IWifiDevice>> SearchAvailableNetwork()
        {
            // The semaphore makes the check and the setting of _isSearching one step, so two
            // callers cannot both start a discovery.
            await _semaphore.WaitAsync();
            if (_isSearching)
            {
                _semaphore.Release();
                while (_isSearching)
                {
                    await Task.Delay(1000);
                }
                return _availableDevices;
            }
            _isSearching = true;
            _semaphore.Release();

            var deviceProvider = _deviceManager.GetDeviceProvider<IWifiDevice>(LinkType.Wifi);
            try
            {
                _availableDevices = null;
                // Devices that are not IWifiDevice come through as null entries, because the cast
                // uses "as".
                _availableDevices = (await deviceProvider.DiscoverAsync()).Select(x => x as IWifiDevice).ToList();
                return _availableDevices;
            }
            catch (Exception ex)
            {
                SensorManager.ErrorExt(ex);
                return new List<IWifiDevice>();
            }
            finally
            {
                // Cleared in finally so that waiting callers are released even when discovery
                // throws.
                _isSearching = false;
            }
        }

        #endregion

        #region Private static methods

        /// <summary>
        /// Joins the instrument's wi-fi network and starts connecting to the sensor
        /// </summary>
        /// <returns>True if the sensor connection was started</returns>
        private static async Task<bool> InternalConnect(IEnumerable<IWifiDevice> allNetworks, string ssid, Func<string, string, Task<bool>> reconnect = null)
        {
            // Runs before any checks so that the state-change and error handlers are attached on
            // every attempt, retries included.
            await SensorManager.CreateSensor(
                OnConnectionStateChanged,
                OnErrorOccurred);

            // An already-connected sensor is reported as Connected, unless a channel switch is
            // under way.
            if (!IsSwitchingWifiChannel && IsConnected)
            {
                Logger.Warning("Sensor is already connected.");
                ForceNotify(ConnectionState.Connected);
                return false;
            }

            if (_canceled)
            {
                Logger.Warning("Connect to sensor was canceled.");
                ForceNotify(ConnectionState.Disconnected);
                return false;
            }

            try
            {
                // Reload if wi-fi is null
                if (allNetworks == null)
                {
                    allNetworks = await SearchAvailableNetwork();
                }

                var accessDevice = allNetworks.FirstOrDefault(x => x.SSID == ssid);
                if (accessDevice == null)
                {
                    Logger.Warning($"[{ssid}] is not exist.");
                    ForceNotify(ConnectionState.Disconnected);
                    return false;
                }
                // Looks for whichever Wi-Fi network the PC is currently joined to, which may
                // differ from the target SSID.
                var connectedDevice = allNetworks.FirstOrDefault(x => x.ConnectionStatus.ConnectionState == Brimeto.Csi.IO.ConnectionState.Connected);
                if (connectedDevice == null)
                {
                    // No previous opened connection found
                    if (!await ConnectAvailableNetwork(accessDevice))
                    {
                        Logger.Warning($"Establishing wi-fi connection for [{ssid}] was failed.");
                        ForceNotify(ConnectionState.Disconnected);
                        return false;
                    }
                }
                // Is there any other wi-fi connection?
                else if (connectedDevice.SSID != ssid)
                {
                    // Switching networks needs the caller's approval only when a reconnect
                    // callback was given and App.IsZeroComm is false. Retries from
                    // OnConnectionCompleted pass no callback, so they switch without asking.
                    if (App.IsZeroComm || reconnect == null || await reconnect(connectedDevice.SSID, ssid))
                    {
                        if (!await ConnectAvailableNetwork(accessDevice))
                        {
                            Logger.Warning($"Change wi-fi connection to [{ssid}] was failed.");
                            ForceNotify(ConnectionState.Disconnected);
                            return false;
                        }
                    }
                    else
                    {
                        Logger.Warning($"Change wi-fi connection from [{connectedDevice.SSID}] was canceled.");
                        ForceNotify(ConnectionState.Disconnected);
                        return false;
                    }
                }

                ConnectionType sensorConnectionType = ConnectionType.WifiCable;
                // The sensor host is the IP address reported in the Wi-Fi device's connection
                // status.
                string sensorTarget = accessDevice.ConnectionStatus.IPAddress.ToString();
                // Remembered so that OnConnectionStateChanged can drop this Wi-Fi connection after
                // an established session reports Disconnected.
                _connectedDevice = accessDevice;

                SensorManager.Enqueue((id) =>
                {
                    try
                    {
                        // Checked again inside the job, because CancelConnect may have run while
                        // the job waited in the queue.
                        if (_canceled)
                        {
                            Logger.Warning("Connect to sensor was canceled.");
                            ForceNotify(ConnectionState.Disconnected);
                            SensorManager.CompleteWorker();
                            return;
                        }
                        Logger.Info($"BeginConnect() : To=[{ssid}], Host=[{sensorTarget}]");
                        SensorManager.BeginConnect(sensorConnectionType, sensorTarget, OnConnectionCompleted);
                    }
                    catch (Exception exp)
                    {
                        SensorManager.ErrorExt(exp, "BeginConnect()");
                        ForceNotify(ConnectionState.Disconnected);
                        SensorManager.CompleteWorker();
                    }
                });
                return true;
            }
            catch (Exception exp)
            {
                ForceNotify(ConnectionState.Disconnected);
                SensorManager.ErrorExt(exp);
            }
            return false;
        }

        /// <summary>
        /// Same flow as InternalConnect, except that the host comes from the cable adapter and no
        /// Wi-Fi device is joined or remembered.
        /// </summary>
        private static async Task<bool> InternalCableConenct()
        {
            await SensorManager.CreateSensor(
                OnConnectionStateChanged,
                OnErrorOccurred);

            if (IsConnected)
            {
                Logger.Warning("Sensor is already connected.");
                ForceNotify(ConnectionState.Disconnected);
                return false;
            }

            if (_canceled)
            {
                Logger.Warning("Connect to sensor was canceled.");
                ForceNotify(ConnectionState.Disconnected);
                return false;
            }

            try
            {
                ConnectionType sensorConnectionType = ConnectionType.WifiCable;
                string sensorTarget = String.Empty;

                // Check the cable.
                var instrument = NetworkInterface.GetAllNetworkInterfaces().FirstOrDefault(x => x.Description.Contains("Brimeto Optical Instrument"));
                if (instrument != null)
                {
                    var prop = instrument.GetIPProperties();
                    // The DHCP server that gave the adapter its address is used as the sensor
                    // host. If the adapter has no DHCP server, indexing throws and the outer catch
                    // reports Disconnected.
                    sensorTarget = prop.DhcpServerAddresses[0].ToString();
                }
                else
                {
                    Logger.Warning("Cable is not connected.");
                    ForceNotify(ConnectionState.Disconnected);
                    return false;
                }

                SensorManager.Enqueue((id) =>
                {
                    try
                    {
                        if (_canceled)
                        {
                            Logger.Warning("Connect to sensor was canceled.");
                            ForceNotify(ConnectionState.Disconnected);
                            SensorManager.CompleteWorker();
                            return;
                        }
                        Logger.Info("BeginConnect() : To=[Cable]");
                        SensorManager.BeginConnect(sensorConnectionType, sensorTarget, OnConnectionCompleted);
                    }
                    catch (Exception exp)
                    {
                        SensorManager.ErrorExt(exp, "BeginConnect()");
                        ForceNotify(ConnectionState.Disconnected);
                        SensorManager.CompleteWorker();
                    }
                });
                return true;
            }
            catch (Exception exp)
            {
                ForceNotify(ConnectionState.Disconnected);
                SensorManager.ErrorExt(exp);
            }
            return false;
        }

        /// <summary>
        /// Makes up to five join attempts, 100 ms apart, and returns true after the first
        /// ConnectAsync that does not throw. Each failure is logged.
        /// </summary>
        private static async Task<bool> ConnectAvailableNetwork(IWifiDevice wifiDevice)
        {
            var reg = ProjectManager.GetContainer<RegCommon>();
            int retryCnt = 0;
            while (retryCnt < 5)
            {
                try
                {
                    // Uses the password stored in RegCommon when one is set; an empty value falls
                    // back to the fixed password below.
                    if (reg.WiFiPassword != string.Empty)
                    {
                        await wifiDevice.ConnectAsync(() => reg.WiFiPassword);
                    }
                    else
                    {
                        await wifiDevice.ConnectAsync(() => "<DEFAULT_WIFI_PASSWORD>");
                    }
                    return true;
                }
                catch (Exception exp)
                {
                    SensorManager.ErrorExt(exp, "ConnectAvailableNetwork()");
                }
                retryCnt++;
                await Task.Delay(100);
            }
            return false;
        }

        /// <summary>
        /// Completion callback for BeginConnect. It frees the worker in every case, then either
        /// marks the session connected or decides whether to retry.
        /// </summary>
        private static async void OnConnectionCompleted(IAsyncResult ar)
        {
            bool rslt = true;
            try
            {
                SensorManager.EndConnect(ar);
                Logger.Info("EndConnect()");
            }
            catch (Exception exp)
            {
                // A cancelled connect is logged as a warning rather than as an error, but it still
                // counts as a failure below.
                if (exp is Brimeto.Ssi.OperationCanceledException)
                {
                    Logger.Warning(exp.Message);
                    Logger.Info("EndConnect()");
                }
                else
                {
                    SensorManager.ErrorExt(exp, "EndConnect()");
                }

                // Instrument is in use by another connection
                if (exp is InstrumentInUseException)
                {
                    // Another connection holds the instrument, so further retries are skipped.
                    _tryCount = MaxTryCount;
                }

                rslt = false;
            }
            finally
            {
                // The field is cleared before the timer is stopped, so that neither this method
                // nor ForceCancelTimer_Tick stops or detaches the same timer twice.
                var forceCancelTimer = _forceCancelTimer;
                _forceCancelTimer = null;
                if (forceCancelTimer != null)
                {
                    forceCancelTimer.Stop();
                    forceCancelTimer.Tick -= ForceCancelTimer_Tick;
                }
                SensorManager.CompleteWorker();
            }

            if (!rslt)
            {
                // With MaxTryCount 3 and a start of 1, the first failure retries and the count
                // becomes 2. The second failure retries and the count becomes 3. A third failure
                // ends with Disconnected.
                if (_tryCount == MaxTryCount)
                {
                    ForceNotify(ConnectionState.Disconnected);
                }
                else
                {
                    if (_isSsidConnect)
                    {
                        // The retry passes no reconnect callback, so a network switch during a
                        // retry is not offered to the user.
                        await InternalConnect(_allNetworks, _ssid);
                    }
                    else if (_isCableConnect)
                    {
                        await InternalCableConenct();
                    }
                    // Incremented only after the retry call returns, which is once the next
                    // BeginConnect has been queued or that attempt has failed early.
                    _tryCount++;
                }
                return;
            }

            // The connecting flags are cleared here rather than through ForceNotify, because
            // success is published by OnConnectionStateChanged instead of a forced notification.
            if (IsAutoConnect)
            {
                App.StartupComplete();
            }
            IsAutoConnect = false;
            IsConnecting = false;
            IsConnected = true;
            LinkDowned = false;
            Logger.Info($"Connected : Name=[{SensorManager.Name}], Model=[{SensorManager.Model}], Serial=[{SensorManager.SerialNumber}], Firmware=[{SensorManager.FwNumber}]");
        }

        /// <summary>
        /// Completion callback for BeginDisconnect. If EndDisconnect throws, the error is logged
        /// and the managers are disposed again. The worker is then freed and the caller's callback
        /// is run.
        /// </summary>
        private static async void OnDisconnectCompleted(IAsyncResult ar)
        {
            try
            {
                Exception exp = null;
                try
                {
                    SensorManager.EndDisconnect(ar);
                    Logger.Info("EndDisconnect()");
                }
                catch (Exception ex)
                {
                    exp = ex;
                }

                if (exp != null)
                {
                    SensorManager.ErrorExt(exp, "EndDisconnect()");

                    // Disable sensor events          
                    AngleManager.Dispose();
                    MeasurementManager.Dispose();
                    TiltManager.Dispose();
                    TrackingManager.Dispose();
                    TargetsManager.Dispose();
                    ServoManager.Dispose();
                    JoystickManager.Dispose();
                    StatusManager.Dispose();
                    await VisionManager.Dispose();
                    ScanManager.Dispose();
                    LightManager.Dispose();
                }
            }
            finally
            {
                SensorManager.CompleteWorker();
                // The Action passed to Disconnect comes back here as the async state, and it is
                // run only after the worker has been freed.
                if (ar.AsyncState is Action callback)
                {
                    // call parameter 
                    callback();  
                }
            }
        }

        /// <summary>
        /// Fires only when a cancelled connect has not completed within 10 seconds. It frees the
        /// worker so that later jobs can run, and reports Disconnected.
        /// </summary>
        private static void ForceCancelTimer_Tick(object sender, EventArgs e)
        {
            _forceCancelTimer.Stop();
            _forceCancelTimer.Tick -= ForceCancelTimer_Tick;
            _forceCancelTimer = null;
            SensorManager.CompleteWorker();
            ForceNotify(ConnectionState.Disconnected);
        }

        private static void OnErrorOccurred(object sender, SensorErrorEventArgs e)
        {
            SensorManager.ErrorExt(e.Exception, "Sensor error occurred!!");
        }

        /// <summary>
        /// Grace timer started when the sensor reports Closed. It is cancelled if Connected arrives
        /// before it fires.
        /// </summary>
        private static Timer? _linkdownTimer;
        /// <summary>
        /// Handles state changes from the sensor. A Closed event does not disconnect at once; it
        /// starts a grace timer. Ordinary states update IsConnected and are forwarded through
        /// SensorManager.Notify.
        /// </summary>
        private static async void OnConnectionStateChanged(object sender, ConnectionStateChangedEventArgs e)
        {
            Logger.Info($"State : Type=[Connection], State=[{e.ConnectionState}]");

            if (IsSwitchingWifiChannel)
                return;

            // If already linkdowned?
            if (LinkDowned)
            {
                // After a link-down timeout, Connected and Closed are dropped. Any other state
                // clears LinkDowned and is handled normally.
                if (e.ConnectionState == ConnectionState.Connected || e.ConnectionState == ConnectionState.Closed)
                {
                    Logger.Warning("Already link downed.");
                    return;
                }
                LinkDowned = false;
            }

            // Link down timer running?
            if (_linkdownTimer != null && e.ConnectionState == ConnectionState.Connected)
            {
                // The link came back within the grace period, so the pending timeout is discarded
                // and the event is not forwarded.
                Logger.Info("Connection state returned from link down.");
                _linkdownTimer?.Dispose();
                _linkdownTimer = null;
                var desktop = System.Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                if (System.IO.File.Exists(System.IO.Path.Combine(desktop, "debug.txt")))
                {
                    SoundManager.Play(SoundType.Chime);
                }
                return;
            }

            if(e.ConnectionState == ConnectionState.Disconnected)
            {
                // Tools are told the sensor profile changed on every Disconnected event.
                App.SendToolsEvent(MessageCode.LOCAL_SENSOR_PROFILE_CHANGED, true);
            }

            // Only a session that reached Connected drops the Wi-Fi link. It waits, polling every
            // millisecond, until the device reports Disconnected. _establised is cleared even if
            // DisconnectAsync returned false.
            if (_establised && e.ConnectionState == ConnectionState.Disconnected)
            {
                if (_connectedDevice != null)
                {
                    if (await _connectedDevice.DisconnectAsync())
                    {
                        while (_connectedDevice.ConnectionStatus.ConnectionState != Brimeto.Csi.IO.ConnectionState.Disconnected)
                        {
                            await Task.Delay(1);
                        }
                    }
                }
                _connectedDevice = null;
                _establised = false;
            }

            // Start wait link down timer
            if (e.ConnectionState == ConnectionState.Closed)
            {
                Logger.Warning("Link down received from sensor.");

                // On timeout, subscribers get Closed and LinkDowned is set. Disconnect is then
                // awaited, and IsConnected is cleared only after it, because Disconnect returns
                // without doing anything once IsConnected is false.
                _linkdownTimer = new(async (args) =>
                {
                    Logger.Warning("Wait link down timer's callback received.");
                    _linkdownTimer?.Dispose();
                    _linkdownTimer = null;

                    SensorManager.Notify(SensorEventType.ConnectionState, ConnectionState.Closed);

                    LinkDowned = true;

                    // Force disconnect
                    await Disconnect();
                    IsConnected = false;
                });

                // The short 5-second wait applies when no panorama or scan is running, or when
                // backup power is active. Otherwise the link has 5 minutes to come back.
                if (VisionManager.PanoramaState == PanoramaState.Stopped &
                    ScanManager.ScanState == ScanState.Disabled)
                {
                    _linkdownTimer.Change(5000, Timeout.Infinite);
                    Logger.Info("Wait link down timer started. (timeout: 5sec)");
                }
                else
                {
                    if (StatusManager.BatteryState == BatteryState.BackupPowerActive)
                    {
                        _linkdownTimer.Change(5000, Timeout.Infinite);
                        Logger.Info("Wait link down timer started. (timeout: 5sec)");
                    }
                    else
                    {
                        _linkdownTimer.Change(300000, Timeout.Infinite);
                        Logger.Info("Wait link down timer started. (timeout: 5min)");
                    }
                }
                var desktop = System.Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                if (System.IO.File.Exists(System.IO.Path.Combine(desktop, "debug.txt")))
                {
                    SoundManager.Play(SoundType.LinkDown);
                }
                return;
            }

            // Every other state reaching this point sets IsConnected, true only for Connected.
            // Connected also marks the session as established for the Disconnected handling above.
            IsConnected = (e.ConnectionState == ConnectionState.Connected);
            if (e.ConnectionState == ConnectionState.Connected)
            {
                _establised = true;
            }

            // Don't know, but enable at this point.
            if (IsConnected)
            {
                // Each Connected event enables the tilt compensator and turns off tools events
                // from the angle and tilt managers.
                TiltManager.EnableCompensator();
                AngleManager.IsEnalbeToolsEvent = false;
                TiltManager.IsEnalbeToolsEvent = false;
            }
            SensorManager.Notify(SensorEventType.ConnectionState, e.ConnectionState);
        }

        /// <summary>
        /// Publishes a state without waiting for a sensor event. It also ends any connect attempt,
        /// calling App.StartupComplete first when the attempt was automatic.
        /// </summary>
        public static void ForceNotify(ConnectionState state)
        {
            if (IsAutoConnect)
            {
                App.StartupComplete();
            }
            IsAutoConnect = false;
            IsConnecting = false;
            SensorManager.Notify(SensorEventType.ConnectionState, state);
        }
        #endregion

        #region Static variables

        private static IDeviceManager _deviceManager = new DeviceManager();
        /// <summary>
        /// Total number of connect attempts OnConnectionCompleted will make before it reports
        /// Disconnected.
        /// </summary>
        private static readonly int MaxTryCount = 3;
        /// <summary>
        /// Counts attempts from 1. CancelConnect and InstrumentInUseException raise it straight to
        /// MaxTryCount to stop retries.
        /// </summary>
        private static int _tryCount = 1;
        private static string? _ssid;
        private static bool _isSsidConnect;
        private static bool _isCableConnect;
        /// <summary>
        /// Reused by retries; it stays null for AutoConnect and for cable connects.
        /// </summary>
        private static IEnumerable<IWifiDevice>? _allNetworks;
        /// <summary>
        /// Watchdog started by CancelConnect. Whichever runs first, OnConnectionCompleted or
        /// ForceCancelTimer_Tick, clears it.
        /// </summary>
        private static System.Windows.Threading.DispatcherTimer? _forceCancelTimer;
        /// <summary>
        /// Reset by every connect entry point. Set by CancelConnect, and checked both before and
        /// inside the queued connect job.
        /// </summary>
        private static bool _canceled = false;
        /// <summary>
        /// True after a Connected event, so that only a later Disconnected of a real session tears
        /// down the Wi-Fi link.
        /// </summary>
        private static bool _establised = false;
        /// <summary>
        /// The Wi-Fi network joined for the current sensor session. It is never set by the cable
        /// path.
        /// </summary>
        private static IWifiDevice? _connectedDevice = null;
        #endregion

        #region Static Wi-Fi Search
        /// <summary>
        /// Guards only the check and set of _isSearching; it is not held for the duration of the
        /// discovery.
        /// </summary>
        private static SemaphoreSlim _semaphore = new(1, 1);
        private static bool _isSearching = false;
        /// <summary>
        /// Result of the most recent discovery, shared with callers that waited on a search already
        /// running.
        /// </summary>
        private static IEnumerable<IWifiDevice>? _availableDevices;
        #endregion
    }
}
