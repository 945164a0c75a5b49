/*
 * Drives one instrument reached over IP: it connects, builds a set of feature interface objects
 * from what the instrument reports it supports, and then runs a background polling loop until
 * disconnect. Each poll refreshes status, raises idle-angle, tilt and position events, and passes
 * laser, task, movement, error and battery state to the matching interface objects. Connect must
 * succeed before GetInterface works; the polling loop, InitInterfaces and RollBack all share the
 * interface fields and _lastTask. The second half turns the instrument's scan, panorama and
 * project listings into file-info objects, builds folder views from them and downloads a project's
 * files.
 */
using Brimeto.Ssi.Connection;
using Brimeto.Ssi.Driver.CSharpDrivers.XSeries.Data;
using Brimeto.Ssi.DriverCommon;
using Brimeto.Ssi.Interfaces;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Brimeto.Ssi.DriverCommon.Connection;
using Brimeto.Ssi.Interfaces.Files;
using Brimeto.Ssi.Interfaces.Scanner;
using Brimeto.Ssi.Interfaces.TotalStation;
using Brimeto.Ssi.Interfaces.Vision;
using Brimeto.Ssi.Interfaces.Vision.Camera;
using Brimeto.Ssi.Interfaces.Vision.CaptureParameter;
using Brimeto.Ssi.Driver.CSharpDrivers.XSeries.Implementation;

namespace Brimeto.Ssi.Driver.CSharpDrivers.XSeries
{
    /// <summary>
    /// Sensor that owns one XSeriesInstrument; every interface object it creates is given this
    /// sensor and reaches the device through it.
    /// </summary>
    internal sealed class XSeriesSensorImpl : SensorBase
    {
        /// <summary>
        /// Default hosts and port, used only to prefill parameters in CreateConnectionParameter;
        /// Connect uses whatever host and port the settings carry.
        /// </summary>
        private const string IPWifi = "192.168.43.1";
        private const string IPUsb = "192.168.42.1";
        private const int Port = 34567;
        /// <summary>
        /// These events are raised from the polling loop on its worker thread, once per poll that
        /// gets past the status and task-id checks.
        /// </summary>
        public event EventHandler<IdleAnglesEventArgs> IdleAnglesChanged;
        public event EventHandler<Interfaces.Tilt.TiltChangedEventArgs> TiltChanged;
        public event EventHandler<PositionInfo> PositionChanged;

        /// <summary>
        /// Filled by InitInterfaces on connect and cleared by RollBack; GetInterface and
        /// ListSupportedInterfaceTypes read it.
        /// </summary>
        private readonly List<ISsiInterface> _interfaces;
        /// <summary>
        /// Direct references to members of _interfaces that the poll loop or rollback call. The
        /// conditional ones stay null until a connect finds the feature, hence the ?. calls;
        /// RollBack clears the list but leaves these references set.
        /// </summary>
        private SsiPower _ssiPower;
        private SsiScanner _ssiScanner;
        private SsiTargets _ssiTargets;
        private SsiInstrumentFiles _ssiInstrumentFiles;
        private SsiIdleAngles _ssiIdleAngles;
        private SsiServo _ssiServo;
        private SsiJoystick _ssiJoystick;
        private SsiFace _ssiFace;
        private SsiMeasurement _ssiMeasurement;
        private SsiInternalMotionSensor _ssiMotion;
        private SsiTilt _ssiTilt;
        private SsiCalibration _ssiCalibration;
        private SsiTiltCompensator _ssiTiltCompensator;
        private SsiDiagnostics _ssiDiagnostics;
        public XSeriesInstrument Instrument { get; }

        /// <summary>
        /// _cmdThreadRunning is set true by the worker itself and false by StopCmdThread, which
        /// then waits on _areCmdThreadTerminated until the loop exits.
        /// </summary>
        private Task _cmdThread;
        private bool _cmdThreadRunning;
        private readonly AutoResetEvent _areCmdThreadTerminated;
        /// <summary>
        /// Last scan task seen by the poll loop; CheckSensorBusy reads it. _lastError holds the
        /// last reported error so the same error type is not reported on every poll.
        /// </summary>
        private ScanTaskInfo _lastTask;
        private SsiException _lastError;
        /// <summary>
        /// True means the next poll that detects movement raises an error event.
        /// </summary>
        private bool _newMovementError;

        /// <summary>
        /// Starting with _newMovementError true makes the first movement detected after creation
        /// get reported.
        /// </summary>
        public XSeriesSensorImpl(DriverBase xSeriesDriver)
        {
            _interfaces = new List<ISsiInterface>();
            _areCmdThreadTerminated = new AutoResetEvent (false);
            _newMovementError = true;
            Logger = new Logger(xSeriesDriver.LicenseName);
            Instrument = new XSeriesInstrument(InfoLog);
        }

        protected override void Dispose(bool disposing)
        {
        }
        
        /// <summary>
        /// LongRunning asks for a dedicated thread, because the loop runs until StopCmdThread.
        /// </summary>
        private void StartCmdThread()
        {
            if (_cmdThreadRunning)
                return;
            _cmdThread = Task.Factory.StartNew(CmdWorkThread, TaskCreationOptions.LongRunning);
        }

        /// <summary>
        /// Blocks until the loop finishes its current pass and signals; that can include a 1000 ms
        /// wait plus any instrument calls in progress.
        /// </summary>
        private void StopCmdThread()
        {
            if (!_cmdThreadRunning)
                return;
            _cmdThreadRunning = false;
            _areCmdThreadTerminated.WaitOne();
        }

        /// <summary>
        /// Polling loop. Each pass: optional busy pause, status update (which drives
        /// Connected/Suspended), idle angles and tilt, current task, diagnostics/files/scanner run
        /// state, movement, last error, then position and battery.
        /// </summary>
        private void CmdWorkThread()
        {
            _cmdThreadRunning = true;
            ManualResetEvent reset = new ManualResetEvent(false);
            while (_cmdThreadRunning)
            {
                // The busy pause does not skip the pass; after up to 500 ms the poll continues as
                // normal.
                if (Instrument.CheckInstrumentBusyState())
                {
                    reset.WaitOne(500);
                }

                try
                {
                    // A successful status update brings a Suspended connection back to Connected.
                    // A failed one suspends a Connected link, waits 1000 ms and skips the rest of
                    // the pass.
                    if (Instrument.UpdateStatusInfo())
                    {
                        if (ConnectionState == ConnectionState.Suspended)
                        {
                            ConnectionState = ConnectionState.Connected;
                        }
                    }
                    else
                    {
                        if (ConnectionState == ConnectionState.Connected)
                        {
                            ConnectionState = ConnectionState.Suspended;
                        }
                        reset.WaitOne(1000);
                        continue;
                    }
                    double hz, v;
                    bool laser;
                    // The laser flag from the same call is passed on to the targets interface.
                    Instrument.GetIdleAngles(out hz, out v, out laser);
                    SphericalAngles idleAngles = new SphericalAngles(hz, v);
                    IdleAnglesChanged?.Invoke(this, new IdleAnglesEventArgs(idleAngles));
                    _ssiTargets?.HandleLaserChange(laser);
                    // Tilt is read only when someone subscribes; the event gets null tilt when no
                    // tilt interface was created.
                    if (TiltChanged != null)
                    {
                        var tilt = _ssiTilt?.GetTilt();
                        TiltChanged.Invoke(this, new Interfaces.Tilt.TiltChangedEventArgs(tilt));
                    }
                    
                    // A null task id ends the pass early, so movement, errors, position and
                    // battery are not reported that round. An id of -1 means no current task, and
                    // taskInfo stays null.
                    var taskId = Instrument.GetTaskID();
                    if (!taskId.HasValue)
                    {
                        continue;
                    }
                    TaskInfo taskInfo = null;
                    ScanTaskInfo scanTaskInfo = null;
                    if (taskId.Value != -1)
                    {
                        taskInfo = Instrument.UpdateCurrentTask();
                        // If the task details cannot be fetched, the whole pass is skipped.
                        if (taskInfo == null)
                        {
                            continue;
                        }
                    }
                    // Scan details are fetched only for scan and image tasks; for any other task,
                    // or no task, the scanner receives null.
                    if (taskInfo?.TaskType == TaskType.scan || taskInfo?.TaskType == TaskType.image)
                    {
                        scanTaskInfo = Instrument.GetCurrentTask(taskInfo.Id);
                    }
                    // Diagnostics counts as running only while a calibrationReport or diagnostic
                    // task is in the running state; any other situation reports false.
                    if (taskInfo?.TaskType == TaskType.calibrationReport || taskInfo?.TaskType == TaskType.diagnostic)
                    {
                        _ssiDiagnostics?.UpdateRunState(taskInfo.State == InternalState.running);
                    }
                    else
                    {
                        _ssiDiagnostics?.UpdateRunState(false);
                    }
                    // Same rule for the files interface: running only while a storageAction task
                    // is running.
                    if (taskInfo?.TaskType == TaskType.storageAction)
                    {
                        _ssiInstrumentFiles?.UpdateRunState(taskInfo.State == InternalState.running);
                    }
                    else
                    {
                        _ssiInstrumentFiles.UpdateRunState(false);
                    }
                    _ssiScanner?.HandleScanStateChange(scanTaskInfo);
                    // On a change, the scanner gets the previously stored scan task and the new
                    // one, and _lastTask then holds scanTaskInfo, which is null for tasks that are
                    // not scan or image.
                    if (!Equals(_lastTask, taskInfo) || (_lastTask != null && taskInfo == null))
                    {
                        var last = _lastTask;
                        _lastTask = scanTaskInfo;
                        _ssiScanner?.HandleTaskChange(last, scanTaskInfo);
                    }
                    // One report per continuous stretch of movement: the flag is cleared when
                    // reported and set again by a poll without movement. Polls of moving, moving,
                    // still, moving give two events.
                    if (Instrument.GetMovement())
                    {
                        if (_newMovementError)
                        {
                            _newMovementError = false;
                            base.OnErrorOccurred(new SensorErrorEventArgs(this, new MovementException(true)));
                        }
                    }
                    else
                    {
                        _newMovementError = true;
                    }
                    // An error is reported when its type differs from the last reported one, so
                    // the same type repeated over polls is reported once. A poll with no error
                    // clears _lastError, letting that type be reported again later.
                    var ssiError = Instrument.GetLastErrorException();
                    if (ssiError != null)
                    {
                        if(_lastError == null || ssiError.GetType() != _lastError.GetType())
                        {
                            _lastError = ssiError;
                            base.OnErrorOccurred(new SensorErrorEventArgs(this, _lastError));
                            // A dark-environment error also notifies the scanner.
                            if (_lastError is EnvironmentException envex && envex.IsDarkEnvironment)
                            {
                                _ssiScanner?.HandleDarkEnvironment();
                            }
                        }
                    }
                    else
                    {
                        _lastError = null;
                    }
                    PositionChanged?.Invoke(this, Instrument.GetImuData());
                    _ssiPower?.FireTSBatteryEvent(Instrument.GetBatteryLevel());
                }
                catch (Exception exc)
                {
                    ErrorLog(Logger.GetMethodName("CmdWorkThread"), exc, "");
                    reset.WaitOne(1000);
                }
            }
            // Releases StopCmdThread, which waits on this event.
            _areCmdThreadTerminated.Set();
        }

        /// <summary>
        /// Rebuilds the interface list from what the instrument reports. InitHardwareInfo and
        /// InitCapabilities must run before the checks that depend on them, such as
        /// Capabilities.IsDiagnosticSupported.
        /// </summary>
        private void InitInterfaces()
        {
            _interfaces.Clear();
            if (Instrument.InitHardwareInfo())
            {
                _interfaces.Add(new SsiSensorProperties(this));
            }
            Instrument.InitCapabilities();
            if (Instrument.CheckWifiInterface())
            {
                _interfaces.Add(new SsiWifiConfiguration(this));
            }
            _ssiInstrumentFiles = new SsiInstrumentFiles(this);
            _interfaces.Add(_ssiInstrumentFiles);
            // The power interface exists only when the instrument reports a battery level other
            // than 0.
            if (Instrument.GetBatteryLevel() != 0)
            {
                _ssiPower = new SsiPower(this);
                _interfaces.Add(_ssiPower);
            }
            _ssiTargets = new SsiTargets(this);
            _interfaces.Add(_ssiTargets);
            _ssiScanner = new SsiScanner(this);
            _interfaces.Add(_ssiScanner);
            _ssiMeasurement = new SsiMeasurement(this);
            _interfaces.Add(_ssiMeasurement);
            _interfaces.Add(new SsiVision(this));
            _ssiIdleAngles = new SsiIdleAngles(this);
            _interfaces.Add(_ssiIdleAngles);
            if (Instrument.CheckTiltInterface())
            {
                _ssiTilt = new SsiTilt(this);
                _interfaces.Add(_ssiTilt);
            }
            _ssiServo = new SsiServo(this);
            _interfaces.Add(_ssiServo);
            _ssiJoystick = new SsiJoystick(this);
            _interfaces.Add(_ssiJoystick);
            _ssiFace = new SsiFace(this);
            _interfaces.Add(_ssiFace);
            _ssiMotion = new SsiInternalMotionSensor(this);
            _interfaces.Add(_ssiMotion);
            // Calibration and tilt compensation depend on the same tilt check as the tilt
            // interface.
            if (Instrument.CheckTiltInterface())
            {
                _ssiCalibration = new SsiCalibration(this);
                _interfaces.Add(_ssiCalibration);
                _ssiTiltCompensator = new SsiTiltCompensator(this);
                _interfaces.Add(_ssiTiltCompensator);
            }
            if (Instrument.Capabilities.IsDiagnosticSupported)
            {
                _ssiDiagnostics = new SsiDiagnostics(this);
                _interfaces.Add(_ssiDiagnostics);
            }
        }

        /// <summary>
        /// Returns the first interface assignable to T, or default when none is present; it skips
        /// the connection check, so internal callers can use it in any state.
        /// </summary>
        private T GetInterfaceInternal<T>() where T : ISsiInterface
        {
            return _interfaces.OfType<T>().FirstOrDefault();
        }

        /// <summary>
        /// Throws NotConnectedException through LogAndThrowException unless the state is Connected
        /// or Disconnecting.
        /// </summary>
        public override T GetInterface<T>()
        {
            CheckConnection();
            return GetInterfaceInternal<T>();
        }

        public override IEnumerable<InterfaceType> ListSupportedInterfaceTypes()
        {
            // Select is deferred, so enumerating the result later reads the list as it is then,
            // which may be empty after a rollback.
            return _interfaces.Select(x => x.InterfaceType);
        }

        protected override Logger Logger { get; }

        /// <summary>
        /// Unwraps one level of AggregateException, such as one thrown by a Task wait, using its
        /// InnerException. A NotSupportedException becomes an OperationNotSupportedException with
        /// the same message; every other exception is passed on unchanged.
        /// </summary>
        public void LogAndThrowException(string tag, Exception ex, string format, params object[] args)
        {
            if (ex is AggregateException)
            {
                ex = ex.InnerException;
            }

            switch (ex)
            {
                case SsiException _:
                    base.LogAndThrowException(tag, ex, format, args);
                    break;
                case NotSupportedException _:
                    base.LogAndThrowException(tag, new OperationNotSupportedException(ex.Message), format, args);
                    break;
                default:
                    base.LogAndThrowException(tag, ex, format, args);
                    break;
            }
        }

        public override IEnumerable<DisconnectMode> ListSupportedDisconnectModes()
        {
            yield return DisconnectMode.Default;
        }

        public override IEnumerable<ConnectionType> ListSupportedConnectionTypes()
        {
            yield return ConnectionType.IP;
            yield return ConnectionType.IPWifi;
        }

        /// <summary>
        /// IP maps to IP settings and IPWifi to Wifi settings; any other type yields an empty
        /// sequence.
        /// </summary>
        public override IEnumerable<ConnectionParameterType> ListSupportedConnectionParameterTypes(ConnectionType connectionType)
        {
            switch (connectionType)
            {
                case ConnectionType.IP:
                    yield return ConnectionParameterType.IPSettings;
                    break;
                case ConnectionType.IPWifi:
                    yield return ConnectionParameterType.WifiSettings;
                    break;
            }
        }

        /// <summary>
        /// Returns parameters prefilled with the default host and port; any other parameter type
        /// throws NotSupportedException.
        /// </summary>
        public override IConnectionParameter CreateConnectionParameter(ConnectionParameterType connectionParameterType)
        {
            switch (connectionParameterType)
            {
                case ConnectionParameterType.IPSettings:
                    return new ConnectionParameterIPSettings {Host = IPUsb, Port = Port};
                case ConnectionParameterType.WifiSettings:
                    return new ConnectionParameterWifiSettings { Host = IPWifi, Port = Port };
                default:
                    throw new NotSupportedException();
            }
        }

        /// <summary>
        /// Rejects null settings and a second connect while Connected. State goes to Connecting
        /// before the parameters are read, and any type other than IP or IPWifi throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public override void Connect(ConnectionSettings connectionSettings)
        {
            if (connectionSettings == null)
            {
                throw new ArgumentNullException();
            }
            if (ConnectionState == ConnectionState.Connected)
            {
                throw new AlreadyConnectedException("Instrument is already connected.");
            }
            ConnectionState = ConnectionState.Connecting;

            string ip;
            int port;
            switch (connectionSettings.ConnectionType)
            {
                case ConnectionType.IP:
                    var ipParams = connectionSettings.GetParameter<IConnectionParameterIPSettings>();
                    ip = ipParams.Host;
                    port = ipParams.Port;
                    break;
                case ConnectionType.IPWifi:
                    var wifiParams = connectionSettings.GetParameter<Connection.IConnectionParameterWifiSettings>();
                    ip = wifiParams.Host;
                    port = wifiParams.Port;
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }

            // One status update is the connect probe. On success, interfaces are built before the
            // state becomes Connected, so GetInterface works as soon as it passes, and polling
            // starts last. On failure the state becomes Error and a ConnectionException is thrown.
            Instrument.SetLinkLayer(ip, port);
            if (Instrument.UpdateStatusInfo())
            {
                InitInterfaces();
                ConnectionState = ConnectionState.Connected;
                StartCmdThread();
            }
            else
            {
                ConnectionState = ConnectionState.Error;
                LogAndThrowException(Logger.GetMethodName("Connect"), new ConnectionException("Not Connected", 0), "");
            }
        }

        /// <summary>
        /// Cancelling uses the same rollback but never passes through the Disconnecting state.
        /// </summary>
        public override void CancelConnect()
        {
            RollBack(false);
        }

        public override void Disconnect()
        {
            Disconnect(DisconnectMode.Default);
        }

        /// <summary>
        /// The mode is ignored; every disconnect does the same rollback.
        /// </summary>
        public override void Disconnect(DisconnectMode disconnectMode)
        {
            RollBack(true);
        }

        /// <summary>
        /// The poll thread is stopped first so the loop does not touch the interfaces or instrument
        /// during cleanup. Servo turns and measurements are cancelled while the state is still
        /// Disconnecting, which CheckConnection accepts. Both paths end in the Error state.
        /// </summary>
        private void RollBack(bool disconnect)
        {
            StopCmdThread();
            if (disconnect)
            {
                ConnectionState = ConnectionState.Disconnecting;
            }
            _ssiServo?.CancelTurnTo();
            _ssiMeasurement?.CancelMeasure();
            _interfaces?.Clear();
            Instrument.Cleanup();
            ConnectionState = ConnectionState.Error;
        }

        /// <summary>
        /// Disconnecting is accepted so that calls made during rollback still pass this check.
        /// </summary>
        internal void CheckConnection()
        {
            if (ConnectionState != ConnectionState.Connected && ConnectionState != ConnectionState.Disconnecting)
            {
                LogAndThrowException(Logger.GetMethodName("CheckConnection"), new NotConnectedException("No Connection"), "");
            }
        }

        /// <summary>
        /// Refreshes status, then checks for a missing card, a card that is not writable, a missing
        /// or unsupported file system, and free space below 134,217,728. forceWritable skips both
        /// the writable and the free-space checks; for example, free space 100,000,000 sets
        /// lowMemory only when forceWritable is false. All four flags go into the thrown exception.
        /// </summary>
        internal void CheckSDCard(bool forceWritable = false)
        {
            Instrument.UpdateStatusInfo();
            var noCard = !Instrument.StorageIsPresent();
            var accessDenied = !(Instrument.StorageIsWritable() || forceWritable);
            var noFilesystem = Instrument.FileSystem() == FileSystem.notSupported || Instrument.FileSystem() == FileSystem.undefined;
            var lowMemory = !forceWritable && Instrument.SdCardFreeSpace() < 128 * 1024 * 1024;
            if (noCard || accessDenied || noFilesystem || lowMemory)
            {
                var ex = new Interfaces.InternalStorageException(noCard, accessDenied, noFilesystem, lowMemory);
                LogAndThrowException(Logger.GetMethodName("CheckSDCard"), ex, "");
            }
        }

        /// <summary>
        /// Busy when the last scan task exists, has an id other than -1 and is not paused, or when
        /// the instrument reports busy. The setInstrumentBusy flag is passed through;
        /// ReleaseInstrumentBusy is the matching release.
        /// </summary>
        public void CheckSensorBusy(bool setInstrumentBusy = false)
        {
            if (_lastTask != null && _lastTask.Id != -1 && _lastTask.State != InternalState.paused)
            {
                LogAndThrowException(Logger.GetMethodName("CheckSensorBusy"), new SensorBusyException(), ""); // can not execute parallel operation
            }
            if (Instrument.InstrumentIsBusy(setInstrumentBusy))
            {
                LogAndThrowException(Logger.GetMethodName("CheckSensorBusy"), new SensorBusyException(), ""); // can not execute parallel operation
            }
        }

        public void ReleaseInstrumentBusy()
        {
            Instrument.ReleaseInstrumentBusy();
        }

        /// <summary>
        /// Finds the panorama through the ImageId of the matching scan; returns null when no scan
        /// matches.
        /// </summary>
        private ImageInfo FindImageInfoFromTask(string fileName)
        {
            ScanInfo scanInfo = FindScanInfoFromTask(fileName);

            return scanInfo == null ? null : Instrument.ReadPanoramaFile(scanInfo.ImageId);
        }

        /// <summary>
        /// Strips the text after the last dot, then returns the last listed scan whose .tzf path
        /// contains the rest as a substring; "a/7.tzf" searches for "a/7".
        /// </summary>
        private ScanInfo FindScanInfoFromTask(string fileName)
        {
            string scanFileName = fileName;
            var idx = scanFileName.LastIndexOf(".", StringComparison.Ordinal);
            if (idx != -1)
            {
                scanFileName = scanFileName.Substring(0, idx);
            }

            return Instrument.ReadFileList().FindLast(si => si.Tzf.File.Contains(scanFileName));
        }

        /// <summary>
        /// Returns null for a missing info or an empty path. A file name that does not parse as an
        /// integer gives PanoramaId 0.
        /// </summary>
        internal XSeriesPanoramaFileInfo XSeriesFileInfoFromImageInfo(ImageInfo panoramaFileInfo)
        {
            if (panoramaFileInfo == null || string.IsNullOrEmpty(panoramaFileInfo.File)) return null;
            CameraDefault dfltCam = new CameraDefault(this, CameraInformation.CameraSensor);
            List<ICaptureParameter> panoramaParams = new List<ICaptureParameter>();
            var hdr = panoramaFileInfo.ColorMode == ColorMode.HDR;
            SplitFileAndPathName(panoramaFileInfo.File, out var fileName, out var filePath, out var extension);
            Int32.TryParse(fileName, out var convFileName);
            var mos = NumberOfMosaicImages._6Pos_15Pics;
            var imageCount = panoramaFileInfo.ImageCount;
            // ImageCount 15, 20 or 30 selects the mosaic layout; any other count keeps the
            // 15-picture default.
            switch (imageCount)
            {
                case 15:
                    mos = NumberOfMosaicImages._6Pos_15Pics;
                    break;
                case 20:
                    mos = NumberOfMosaicImages._8_Pos_20Pics;
                    break;
                case 30:
                    mos = NumberOfMosaicImages._12_Pos_30Pics;
                    break;
            }
            // Three capture parameters are built: HDR, mosaic and white balance. Only the
            // white-balance one carries the file's own mode; the other two use mode_1.
            panoramaParams.Add(dfltCam.CreateCaptureParameterInternal(CaptureParameterType.HDR, WhiteBalanceMode.mode_1, false, mos, hdr));
            panoramaParams.Add(dfltCam.CreateCaptureParameterInternal(CaptureParameterType.Mosaic, WhiteBalanceMode.mode_1, false, mos, hdr));
            panoramaParams.Add(dfltCam.CreateCaptureParameterInternal(CaptureParameterType.WhiteBalance, panoramaFileInfo.WhiteBalanceMode, false, mos, hdr));
            XSeriesPanoramaFileInfo iPanoramaFileInfo = new XSeriesPanoramaFileInfo
            {
                Path = filePath,
                Name = fileName + "." + extension,
                Size = (uint)panoramaFileInfo.FileSize,
                PanoramaId = convFileName,
                NumberOfCaptures = imageCount,
                PanoramaParameter = panoramaParams
            };

            // The thumbnail delegate fetches on demand by index, and is only set when the
            // instrument supports panorama thumbnails.
            if (Instrument.Capabilities.IsPanoramaThumbnailsSupported)
            {
                iPanoramaFileInfo.ThumbnailFunction = (i) => Instrument.GetPanoramaThumbnail(panoramaFileInfo.Id, i);
            }
            return iPanoramaFileInfo;
        }

        /// <summary>
        /// Returns null for a missing info or an empty .tzf path. Colour counts as on when the
        /// scan's image colour mode is not OFF. Preview and thumbnail are fetched later through
        /// delegates that capture the scan id.
        /// </summary>
        internal XSeriesScanFileInfo XSeriesFileInfoFromScanInfo(ScanInfo instrFileInfo)
        {
            if (instrFileInfo == null) return null;
            if (string.IsNullOrEmpty(instrFileInfo.Tzf.File)) return null;
            SplitFileAndPathName(instrFileInfo.Tzf.File, out var fileName, out var filePath, out var extension);
            var param = _ssiScanner.CreateScanParameterInternal(filePath, instrFileInfo.ImageInfo.ColorMode != ColorMode.OFF, instrFileInfo.ScanMode, 0);
            Int32.TryParse(fileName, out var convFileName);
            return new XSeriesScanFileInfo
            {
                Path = filePath,
                Name = fileName + "." + extension,
                Size = (uint)instrFileInfo.Tzf.FileSize,
                ScanId = convFileName,
                ScanUuid = instrFileInfo.ScanUUID,
                InstrumentLeveled = instrFileInfo.LevelingStatus == LevelingStatus.ok,
                ScanParameter = param,
                PreviewImageFunction = () => Instrument.GetScanPreview(instrFileInfo.Id),
                ThumbnailFunction = () => Instrument.GetScanThumbnail(instrFileInfo.Id)
            };
        }

        /// <summary>
        /// Splits on the last '/' and then on the last '.'. For example, "projA/sub/0005.tzf" gives
        /// path "projA/sub", name "0005", extension "tzf". With no slash the path is "", and with
        /// no dot the extension is "".
        /// </summary>
        private static void SplitFileAndPathName(string fullPath, out string fileName, out string filePath, out string extension)
        {
            var idxPathNameBd = fullPath.LastIndexOf("/", StringComparison.Ordinal);
            if (idxPathNameBd == -1)
            {
                fileName = fullPath;
                filePath = "";
            }
            else
            {
                filePath = fullPath.Substring(0, idxPathNameBd);
                fileName = fullPath.Substring(idxPathNameBd + 1, fullPath.Length - idxPathNameBd - 1);
            }
            extension = "";
            var idx = fileName.LastIndexOf(".", StringComparison.Ordinal);
            if (idx == -1)
                return;
            extension = fileName.Substring(idx + 1, fileName.Length - idx - 1);
            fileName = fileName.Substring(0, idx);
        }

        /// <summary>
        /// A scan task gives a scan file info and an image task a panorama info; any other type or
        /// a null task gives null.
        /// </summary>
        public XSeriesFileInfo CreateFileFromTask(ScanTaskInfo lastTask)
        {
            switch (lastTask?.TaskType)
            {
                case TaskType.scan:
                    var scanInfo = FindScanInfoFromTask(lastTask.File);
                    if (scanInfo != null)
                    {
                        // Copies the colour mode from the task's request onto the found scan info
                        // before converting it, so the result reflects what was requested.
                        scanInfo.ImageInfo.ColorMode = lastTask.ScanRequest.ColorMode;
                    }

                    return XSeriesFileInfoFromScanInfo(scanInfo);
                case TaskType.image:
                    var imageInfo = FindImageInfoFromTask(lastTask.File);

                    return XSeriesFileInfoFromImageInfo(imageInfo);
            }

            return null;
        }

        internal IEnumerable<Info> InitialReadFileListInternal()
        {
            // Copies the instrument's list into a new list.
            return new List<Info>(Instrument.ReadFileList());
        }

        /// <summary>
        /// With a null folder this builds the root view: projects from the project list plus one
        /// folder per scan path, with sizes and file lists added up. With a folder it lists that
        /// folder's scans and their coloured panoramas. Progress values are always 0.
        /// </summary>
        internal IEnumerable<XSeriesFileInfo> ReadFileListInternal(IFolderInfo currentFolder, Action<int, IFileInfo> onReadFileListProgress)
        {
            var iFileList = new List<XSeriesFileInfo>();
            if (currentFolder == null)
            {
                foreach (var projectInfo in Instrument.ReadProjectList())
                {
                    var iProjectInfo = new XSeriesProjectInfo()
                    {
                        Name = projectInfo.ProjectName,
                        ProjectUuid = projectInfo.ProjectUUID,
                        NextProjectScanID = projectInfo.NextProjectScanID,
                        ProjectImageFunction = () => Instrument.GetProjectImage(projectInfo.ProjectName),
                        FilesInside = new List<string>(),
                        Size = 0
                    };
                    iFileList.Add(iProjectInfo);
                }
            }

            foreach (var sInstrFileInfo in Instrument.ReadFileList())
            {
                SplitFileAndPathName(sInstrFileInfo.Tzf.File, out var fileTzf, out var filePath, out var tzfExt);
                // Folder view: only scans whose path equals the folder name exactly are kept, and
                // each file is reported to the callback as it is added.
                if (currentFolder != null)
                {
                    if (string.Compare(currentFolder.Name, filePath, StringComparison.Ordinal) != 0)
                        continue;
                    var iScanFileInfo = XSeriesFileInfoFromScanInfo(sInstrFileInfo);
                    iFileList.Add(iScanFileInfo);
                    onReadFileListProgress?.Invoke(0, iScanFileInfo);
                    var imageInfo = sInstrFileInfo.ImageInfo;
                    if (imageInfo == null || imageInfo.ColorMode == ColorMode.OFF)
                        continue;
                    var panoramaFileInfo = XSeriesFileInfoFromImageInfo(imageInfo);
                    if (panoramaFileInfo == null) continue;
                    iFileList.Add(panoramaFileInfo);
                    onReadFileListProgress?.Invoke(0, panoramaFileInfo);

                    continue;
                }

                // Root view: a scan whose path matches an existing entry's name adds its .tzf, and
                // its image when colour is on, to that entry; otherwise a new folder entry is
                // started.
                var existingFolder = iFileList.SingleOrDefault(f => string.Compare(f.Name, filePath, StringComparison.Ordinal) == 0) as XSeriesProjectInfo;
                if (existingFolder == null)
                {
                    var projectInfo = new XSeriesProjectInfo
                    {
                        Name = filePath,
                        ProjectImageFunction = () => Instrument.GetProjectImage(filePath),
                        FilesInside = new[] {sInstrFileInfo.Tzf.File},
                        Size = (uint)sInstrFileInfo.Tzf.FileSize
                    };
                    if (sInstrFileInfo.ImageInfo.ColorMode != ColorMode.OFF)
                    {
                        projectInfo.Size += (uint)sInstrFileInfo.ImageInfo.FileSize;
                        projectInfo.FilesInside = projectInfo.FilesInside.Concat(new[] {sInstrFileInfo.ImageInfo.File});
                    }
                    // With project structure support, the folder also gets the project's next scan
                    // id and UUID from the instrument.
                    if (Instrument.Capabilities.IsProjectStructureSupported)
                    {
                        var sProjectInfo = Instrument.GetProject(filePath);
                        projectInfo.NextProjectScanID = sProjectInfo.NextProjectScanID;
                        projectInfo.ProjectUuid = sProjectInfo.ProjectUUID;
                    }
                    iFileList.Add(projectInfo);
                }
                else
                {
                    existingFolder.FilesInside = existingFolder.FilesInside.Concat(new[] {sInstrFileInfo.Tzf.File});
                    existingFolder.Size += (uint)sInstrFileInfo.Tzf.FileSize;
                    if (sInstrFileInfo.ImageInfo.ColorMode != ColorMode.OFF)
                    {
                        existingFolder.Size += (uint)sInstrFileInfo.ImageInfo.FileSize;
                        existingFolder.FilesInside = existingFolder.FilesInside.Concat(new[] {sInstrFileInfo.ImageInfo.File});
                    }
                }
            }
            // In the root view, folders are reported only after all scans have been grouped, so
            // each report carries final sizes.
            foreach (var f in iFileList)
            {
                if (!(f is IFolderInfo folderInfo))
                    continue;
                onReadFileListProgress?.Invoke(0, folderInfo);
            }
            return iFileList.ToArray();
        }

        /// <summary>
        /// First waits until the instrument reports this task id, then until it reports another
        /// one, polling every 500 ms; each wait stops early if the state leaves Connected.
        /// </summary>
        public void WaitForTask(int taskInfoId)
        {
            while (taskInfoId != Instrument.GetTaskID() && ConnectionState == ConnectionState.Connected)
            {
                Task.Delay(500).Wait();
            }

            while (taskInfoId == Instrument.GetTaskID() && ConnectionState == ConnectionState.Connected)
            {
                Task.Delay(500).Wait();
            }
        }

        /// <summary>
        /// Anything that is not a folder is ignored. For each scan in the project, the .tzf is
        /// downloaded into destFolderPath under its own name, followed by its panorama when one
        /// exists with colour on. The token goes to every download.
        /// </summary>
        public void DownloadProject(string destFolderPath, IFileInfo srcFileInfo, CancellationToken token, Action<int, IFileInfo> onFileDownloadProgress)
        {
            if (!(srcFileInfo is IFolderInfo projectInfo))
                return;
            foreach (var projectScanInfo in Instrument.ReadProjectFileList(projectInfo.Name))
            {
                SplitFileAndPathName(projectScanInfo.Tzf.File, out var fileTzf, out var filePath, out var tzfExt);

                var scanFile = new XSeriesFileInfo
                {
                    Path = filePath,
                    Name = fileTzf + "." + tzfExt,
                    Size = (uint)projectScanInfo.Tzf.FileSize
                };

                Instrument.DownloadFile($"{destFolderPath}/{scanFile.Name}", scanFile.Path, scanFile.Name, token,
                    progress => { onFileDownloadProgress(progress, scanFile); });

                var panoramaImageInfo = Instrument.ReadPanoramaFile(projectScanInfo.ImageId);
                if (panoramaImageInfo == null || panoramaImageInfo.ColorMode == ColorMode.OFF)
                    continue;
                SplitFileAndPathName(panoramaImageInfo.File, out var fileTzi, out var fileTziPath, out var tziExt);

                var panoramaFile = new XSeriesFileInfo
                {
                    Path = fileTziPath,
                    Name = fileTzi + "." + tziExt,
                    Size = (uint)panoramaImageInfo.FileSize
                };

                Instrument.DownloadFile($"{destFolderPath}/{panoramaFile.Name}", panoramaFile.Path, panoramaFile.Name, token, progress => { onFileDownloadProgress(progress, panoramaFile); });
            }
        }
    }
}
