/*
 * Collects and clears the trace stored locally on each device that the supervisor lists, driven by
 * requests from the view, with results reported through the model and the view. Clearing runs
 * entirely inside the request handler: it registers with each device and sends it a clear request.
 * Collection starts a worker thread that walks the device list and runs a
 * LocallyStoredTraceProcess for each device. Meanwhile StartThread blocks the calling thread,
 * reads per-device messages through a two-event handshake guarded by a lock, and enforces the
 * optional timeout. It then zips the temporary trace folder and deletes it. A shared manual-reset
 * event carries both cancel and timeout to the worker and to each process.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Brimeto.Core.Supervisor;
using Brimeto.Types;
using Brimeto.Xnp.Common.Commands;
using Brimeto.Xnp.Common.HelpClasses;
using Brimeto.Xnp.Common.Models;
using Brimeto.Xnp.Common.Views;
using Brimeto.Xnp.Wrapper;
using Brimeto.Xnp.Wrapper.Helpers;
using Path = System.IO.Path;

namespace Brimeto.Xnp.Common.Controllers
{
    /// <summary>
    /// Controller for collecting and clearing locally stored trace
    /// </summary>
    public class LocallyStoredTraceController
    {
        /// <summary>
        /// Device type the supervisor reports for itself. Devices of this type are served by the
        /// supervisor handler rather than by a registered device handler.
        /// </summary>
        private const byte SupervisorDeviceType = 255;

        private readonly IXnpClientModel _xnpClientModel;
        private readonly ILogModel _logModel;
        private readonly ILocallyStoredTraceModel _locallyStoredTraceModel;
        private readonly ILocallyStoredTraceView _locallyStoredTraceView;
        /// <summary>
        /// Process for the device currently being collected; the worker loop replaces it for each
        /// device.
        /// </summary>
        private LocallyStoredTraceProcess _process;
        private Thread _workerThread;
        private readonly Stopwatch _stopWatchCollectTrace;
        /// <summary>
        /// Set by the worker after it has written _messageFileName and _messageDeviceName;
        /// StartThread waits on it before advancing progress.
        /// </summary>
        private static EventWaitHandle _messageWritten;
        /// <summary>
        /// Set by StartThread when the message fields may be overwritten. The worker waits on it
        /// before each write, so at most one message is ever pending.
        /// </summary>
        private static EventWaitHandle _messageReady;
        /// <summary>
        /// Trace file name from the last device that finished OK. It is empty when the device had
        /// no events, which StartThread uses to choose the "No trace found" text.
        /// </summary>
        private static string _messageFileName;
        private static string _messageDeviceName;
        /// <summary>
        /// Timestamp taken when a collect is requested. It names the temporary folder and is passed
        /// to every process run.
        /// </summary>
        private string _dateString;
        private readonly string _defaultTraceFileDirectory;
        private int _numberOfDevices;
        /// <summary>
        /// Manual-reset stop signal. Once set by cancel or timeout it stays set until the next
        /// StartThread resets it, so every later poll in the worker and in the running process sees
        /// it.
        /// </summary>
        private static ManualResetEvent _eventStopThread;
        /// <summary>
        /// Guards the two message fields between the worker's writes and StartThread's reads.
        /// </summary>
        private static readonly object Locker = new object();

        #region Constructor
        /// <summary>
        /// Constructor for the controller
        /// </summary>
        /// <param name="xnpClientModel"></param>
        /// <param name="logModel"></param>
        /// <param name="locallyStoredTraceModel"></param>
        /// <param name="locallyStoredTraceView"></param>
        public LocallyStoredTraceController(IXnpClientModel xnpClientModel, ILogModel logModel, ILocallyStoredTraceModel locallyStoredTraceModel, ILocallyStoredTraceView locallyStoredTraceView)
        {
            this._xnpClientModel = xnpClientModel;
            this._xnpClientModel.ConnectedToSupervisorChanged += XnpClientModelConnectedToSupervisorChanged;
            this._logModel = logModel;
            _locallyStoredTraceModel = locallyStoredTraceModel;
            _locallyStoredTraceView = locallyStoredTraceView;

            _locallyStoredTraceView.CollectLocallyStoredTraceRequested += LocallyStoredTraceViewCollectLocallyStoredTraceRequested;
            _locallyStoredTraceView.ClearLocallyStoredTraceRequested += LocallyStoredTraceViewClearLocallyStoredTraceRequested;

            _locallyStoredTraceModel.CollectedDeviceTraceStatusChanged += LocallyStoredTraceModelCollectedDeviceTraceStatusChanged;
            _locallyStoredTraceModel.LocallyStoredTraceProgressChanged += LocallyStoredTraceModelLocallyStoredTraceProgressChanged;
            _locallyStoredTraceView.CancelCollectLocallyStoredTraceRequested += LocallyStoredTraceCancelCollectRequested;

            _stopWatchCollectTrace = new Stopwatch();
            // These handles are static, so each new controller replaces them for all instances.
            // Both auto-reset events start unsignaled.
            _messageWritten = new AutoResetEvent(false);
            _messageReady = new AutoResetEvent(false);
            _eventStopThread = new ManualResetEvent(false);
            // Temporary trace folders are created under Brimeto\Trace inside the user's Personal
            // (Documents) folder.
            _defaultTraceFileDirectory = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), @"Brimeto\Trace");
            _numberOfDevices = 0;
        }
        #endregion


        /// <summary>
        /// Event Handler for ConnectedToSupervisorChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void XnpClientModelConnectedToSupervisorChanged(object sender, EventArgs e)
        {
            // nollställ
            _locallyStoredTraceView.InstrumentName = string.Empty;
            Core.Supervisor.GetInstrumentInfo_Response responseInstrumentInfo;
            // The name is cleared above, so a disconnect or a failed request leaves it empty.
            // Because && short-circuits, the request is only sent while connected.
            if (this._xnpClientModel.ConnectedToSupervisor && SupervisorCommands.GetInstrumentInfo(_xnpClientModel, this._logModel, out responseInstrumentInfo).IsOk)
            {
                _locallyStoredTraceView.InstrumentName = (string)responseInstrumentInfo.InstrumentName;
            }

            // enable of disable tab page
            if (this._locallyStoredTraceView is Control)
            {
                var viewControl = this._locallyStoredTraceView as Control;
                // Windows Forms controls must be changed on the thread that created them. From any
                // other thread the change is marshalled with Invoke, which waits until it has run.
                if (viewControl.InvokeRequired)
                {
                    viewControl.Invoke((Action)(() => viewControl.Enabled = _xnpClientModel.ConnectedToSupervisor));
                }
                else
                {
                    viewControl.Enabled = _xnpClientModel.ConnectedToSupervisor;
                }
            }
        }

        private void LocallyStoredTraceCancelCollectRequested(object sender, EventArgs e)
        {
            // Only a running worker is signaled, so a cancel arriving while no worker is alive
            // does nothing.
            if (_workerThread != null && _workerThread.IsAlive)
            {
                _eventStopThread.Set();
            }
        }

        #region xnp commands
        /// <summary>
        /// Sends GetDeviceInfo through the given client's supervisor handler, logs the outcome
        /// together with the request arguments, and returns the request info. The worker calls it
        /// with all-zero arguments and reads the device list from the response.
        /// </summary>
        private IRequestInfo GetDeviceInfo(IXnpClientBase xnpClient, ILogModel logModel, byte deviceType, uint deviceSerial, ushort deviceAddress, out Core.Supervisor.GetDeviceInfo_Response response)
        {
            var request = new Core.Supervisor.GetDeviceInfo_Request { DeviceType = deviceType, DeviceSerial = deviceSerial, DeviceAddress = deviceAddress };
            var ri = xnpClient.SupervisorHandler.SendRequest(request, out response);
            if (ri.IsOk)
            {
                logModel.LogString = new LogMessage($"GetDeviceInfo OK, DeviceType: {deviceType} DeviceSerial: {deviceSerial} Address: {deviceAddress} ", LogFormat.OK);
            }
            else
            {
                logModel.LogString = new LogMessage($"GetDeviceInfo Failed, DeviceType: {deviceType} DeviceSerial: {deviceSerial} Address: {deviceAddress} ", LogFormat.Failed);
            }
            return ri;
        }
        #endregion

        /// <summary>
        /// Event Handler for ClearLocallyStoredTraceRequested
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LocallyStoredTraceViewClearLocallyStoredTraceRequested(object sender, EventArgs e)
        {
            Core.Supervisor.GetDeviceInfo_Response response;
            // Same all-zero request the worker makes (the MinValue of byte, uint and ushort is 0),
            // but sent through SupervisorCommands. The response's Devices array drives the clear.
            var result = SupervisorCommands.GetDeviceInfo(_xnpClientModel, _logModel, byte.MinValue, uint.MinValue, ushort.MinValue, out response);
            if (!result.IsOk)
            {
                // Without the device list nothing can be cleared, so the view gets a failed result
                // with a zero count and the handler stops.
                LogError($"GetDeviceInfo request failed when handling ClearLocallyStoredTrace request.");
                var emptyCollectResult = new LocallyStoredTraceDone(false, $"Could not clear because information of devices could not be obtained. GetDeviceInfo request failed: {result.Dump()}", 0);
                _locallyStoredTraceView.SetClearLocallyStoredTraceDone(emptyCollectResult);
                return;
            }
            Core.DeviceCommon.ClearLocallyStoredTrace_Response clearResponse;
            foreach (var deviceInfo in response.Devices)
            {
                IXnpDeviceHandler deviceHandler;
                if (deviceInfo.DeviceType != SupervisorDeviceType)  // device is not the supervisor?
                {
                    result = _xnpClientModel.XnpClient.SupervisorHandler.RegisterClientToDevice((byte)deviceInfo.DeviceType, deviceInfo.Address, deviceInfo.SerialNumber, out deviceHandler);
                    if (!result.IsOk)
                    {
                        LogError($"RegisterClientToDevice Failed, DeviceType: {deviceInfo.DeviceType} DeviceSerial {deviceInfo.SerialNumber} Address {deviceInfo.Address}, {result.Dump()}");
                        // A device whose registration fails is never sent the clear request.
                        continue; // skip this device on failure
                    }
                }
                else // The supervisor is handled as XnpSupervisorHandler, not as a XnpDeviceHandler
                {
                    deviceHandler = _xnpClientModel.XnpClient.SupervisorHandler;
                }
                var request = new Core.DeviceCommon.ClearLocallyStoredTrace_Request();
                if (deviceHandler != null)
                {
                    result = deviceHandler.SendRequest(request, out clearResponse);
                    if (!result.IsOk)
                    {
                        // Clear failures are only logged, and the loop moves on to the next
                        // device.
                        LogError($"ClearLocallyStoredTrace Failed, DeviceType: {deviceInfo.DeviceType} DeviceSerial {deviceInfo.SerialNumber} Address {deviceInfo.Address}, {result.Dump()}");
                    }
                }
            }
            // Reported as success with the count of every listed device. Devices skipped after a
            // failed registration or a failed clear are included in that count; their failures
            // appear only in the log.
            var done = new LocallyStoredTraceDone(true, $"Completed clear of LocallyStoredTrace for {response.Devices.Length} devices", 0);
            _locallyStoredTraceView.SetClearLocallyStoredTraceDone(done);
        }

        /// <summary>
        /// Event Handler for CollectLocallyStoredTraceRequested
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LocallyStoredTraceViewCollectLocallyStoredTraceRequested(object sender, CollectLocallyStoredTraceRequestedEventArgs e)
        {
            // A null or empty zip name starts no collection. Only an error is logged, and the view
            // gets no done result.
            if (!string.IsNullOrEmpty(e.ZipFileName))
            {
                _dateString = FileHelper.TimeStampAsString(DateTime.Now);
                // Cleared before the run, so the status list holds only this run's devices.
                _locallyStoredTraceModel.ClearDeviceTraceStatus();
                // StartThread returns only after the worker has finished or timed out and the
                // result has been reported to the view.
                StartThread(e.ZipFileName, _xnpClientModel.InstrumentProtocol, e.CollectTraceTimeoutMs, e.MaxNumberOfTraceEvents);
            }
            else
            {
                LogError("Controller got CollectLocallyStoredTraceRequest without filename");
            }
        }

        private void LocallyStoredTraceModelCollectedDeviceTraceStatusChanged(object sender, EventArgs e)
        {
            // Pushes the whole status list to the view, not just the entry that changed.
            _locallyStoredTraceView.SetCollectedDeviceTraceStatus(_locallyStoredTraceModel.GetDeviceTraceStatusList());
        }

        private void LocallyStoredTraceModelLocallyStoredTraceProgressChanged(object sender, EventArgs e)
        {
            var status = new LocallyStoredTraceStatus(_locallyStoredTraceModel.ProgressMessage, _locallyStoredTraceModel.ProgressMax, _locallyStoredTraceModel.ProgressValue, _locallyStoredTraceModel.MaxNumberOfTraceCollectedForOneDevice);
            _locallyStoredTraceView.SetLocallyStoredTraceProgress(status);
        }

        /// <summary>
        /// Start a worker thread to collect locally stored trace from all devices
        /// </summary>
        /// <param name="zipFile"></param>
        /// <param name="instrumentProtocol"></param>
        /// <param name="collectTraceTimeoutMs"></param>
        /// <param name="maxNumberOfTraceEvents"></param>
        private void StartThread(string zipFile, ProtocolDescriptor instrumentProtocol, int collectTraceTimeoutMs, uint maxNumberOfTraceEvents)
        {
            // One temporary folder per request, named LocallyStoredTrace_ followed by the request
            // timestamp, under the default trace directory.
            var tempTraceFolder = Path.Combine(_defaultTraceFileDirectory, string.Format("LocallyStoredTrace_{0}", _dateString));
            if (!Directory.Exists(tempTraceFolder))
            {
                Directory.CreateDirectory(tempTraceFolder);
            }

            // Clears a stop signal left over from an earlier cancel or timeout. Without this
            // reset, the worker's first poll would return "Cancelled by event" straight away.
            _eventStopThread.Reset();
            string resultStr = string.Empty;
            // The worker's return value lands in resultStr. It returns an empty string after
            // walking the whole device list; any other text is reported as the failure reason.
            _workerThread = new Thread(() => resultStr = WorkerThreadFunction(_dateString, tempTraceFolder, instrumentProtocol, maxNumberOfTraceEvents))
            {
                Name = "Collect locally stored trace worker thread"
            };
            _workerThread.Start();

            // Timing starts only after the worker has started, so the timeout is measured from
            // here.
            _stopWatchCollectTrace.Reset();
            _stopWatchCollectTrace.Start();
            // Primes the handshake so the worker's first message needs no wait. The auto-reset
            // event stays set until the worker's WaitOne consumes it.
            _messageReady.Set();

            var progress = 0;
            while (_workerThread.IsAlive)
            {
                // The 500 ms limit means IsAlive and the timeout are rechecked at least twice a
                // second, even when no messages arrive.
                if (_messageWritten.WaitOne(500, true))
                {
                    lock (Locker)
                    {
                        // progress counts handshakes: one for each device that finished OK with a
                        // file name, and one for each device with no events. For example, 3
                        // devices with files plus 1 without events gives 4.
                        _locallyStoredTraceModel.ProgressValue = ++progress;

                        if (_messageFileName != string.Empty)
                        {
                            _locallyStoredTraceModel.ProgressMessage = $"Adding trace file {_messageFileName} to collection completed.";
                        }
                        else if (_messageDeviceName != string.Empty)
                        {
                            _locallyStoredTraceModel.ProgressMessage = $"No trace found for device {_messageDeviceName}";
                        }
                    }
                    // Lets the worker write its next message only after this one has been read.
                    _messageReady.Set();
                }

                // Timeout?
                if ((collectTraceTimeoutMs > 0) && (_stopWatchCollectTrace.ElapsedMilliseconds > collectTraceTimeoutMs))
                {
                    // Signals the worker and its running process to stop and gives it up to 1 s.
                    // resultStr is then replaced so the run is reported as failed. Integer
                    // division shows 90000 ms as 90s and 1500 ms as 1s.
                    _eventStopThread.Set();
                    _workerThread.Join(1000);
                    resultStr = $"Collect locally stored trace logs exceeded maximum time of {collectTraceTimeoutMs / 1000}s. Aborting.";
                    break;
                }
            }

            // Waits up to one more second. If the worker is still running, only a console line is
            // written and the result is reported anyway.
            if (_workerThread.Join(1000) == false)
            {
                Console.WriteLine("timeout waiting for thread _workerThread.Join");
            }

            // Last thing to do is to zip the trace files collected in this session to the right archive.
            if (resultStr == string.Empty)
            {
                // Check that the trace folder still exists before we report OK
                if (Directory.Exists(tempTraceFolder))
                {
                    try
                    {
                        // Any exception from zipping is caught here rather than propagating to the
                        // view's event.
                        AddTraceFolderToZip(zipFile, tempTraceFolder);
                    }
                    catch (Exception ex)
                    {
                        var failResult = new LocallyStoredTraceDone(false, $"Could not create archive {zipFile}: {ex.Message} The trace files remain in {tempTraceFolder}.", _locallyStoredTraceModel.MaxNumberOfTraceCollectedForOneDevice);
                        _locallyStoredTraceView.SetCollectLocallyStoredTraceDone(failResult);
                        // Returns before the cleanup below, so the trace files stay in the
                        // temporary folder named in the message.
                        return;
                    }
                    // The device count is the handshake counter, so devices that had no events are
                    // included.
                    var doneResult = new LocallyStoredTraceDone(true, $"Collected trace files from {progress} devices.", _locallyStoredTraceModel.MaxNumberOfTraceCollectedForOneDevice);
                    _locallyStoredTraceView.SetCollectLocallyStoredTraceDone(doneResult);
                }
                else
                {
                    var doneResult = new LocallyStoredTraceDone(false, $"The folder {tempTraceFolder} could not be found.", _locallyStoredTraceModel.MaxNumberOfTraceCollectedForOneDevice);
                    _locallyStoredTraceView.SetCollectLocallyStoredTraceDone(doneResult);
                }
            }
            else
            {
                var doneResult = new LocallyStoredTraceDone(false, resultStr, _locallyStoredTraceModel.MaxNumberOfTraceCollectedForOneDevice);
                _locallyStoredTraceView.SetCollectLocallyStoredTraceDone(doneResult);
            }

            // The temporary folder is deleted in every outcome except a failed archive, so only the
            // zip archive keeps the collected files.
            if (Directory.Exists(tempTraceFolder))
            {
                // Recursive delete of every collected file, done after the view has been told the
                // result.
                Directory.Delete(tempTraceFolder, true);
            }
        }

        /// <summary>
        /// Runs on the worker thread. It fetches the device list, then for each device either
        /// registers a device handler or uses the supervisor handler, runs a
        /// LocallyStoredTraceProcess and records a DeviceTraceStatus. It returns the empty string
        /// or the failure text that StartThread reports.
        /// </summary>
        private string WorkerThreadFunction(string dateString, string tempTraceFolder, ProtocolDescriptor instrumentProtocol, uint maxNumberOfTraceEvents)
        {
            Core.Supervisor.GetDeviceInfo_Response response;
            var result = GetDeviceInfo(_xnpClientModel.XnpClient, _logModel, 0, 0, 0, out response);
            if (!result.IsOk)
            {
                return "Could not get an OK response for GetDeviceInfo request.";
            }

            // Non-blocking poll of the stop signal. It is checked here, after each registration,
            // and inside each running process.
            if (_eventStopThread.WaitOne(0, true))
            {
                return "Cancelled by event";
            }

            // ProgressMax is the device count, while StartThread advances ProgressValue once per
            // handshake.
            _numberOfDevices = response.Devices.Length;
            _locallyStoredTraceModel.ProgressMax = _numberOfDevices;
            _locallyStoredTraceModel.ProgressValue = 0;
            _locallyStoredTraceModel.MaxNumberOfTraceEventsPerDevice = maxNumberOfTraceEvents;
            // Reset so the maximum reflects only this run.
            _locallyStoredTraceModel.MaxNumberOfTraceCollectedForOneDevice = 0;

            foreach (var deviceInfo in response.Devices)
            {
                IXnpDeviceHandler deviceHandler;
                if (deviceInfo.DeviceType != SupervisorDeviceType)
                {
                    result = _xnpClientModel.XnpClient.SupervisorHandler.RegisterClientToDevice((byte)deviceInfo.DeviceType, deviceInfo.Address, deviceInfo.SerialNumber, out deviceHandler);
                    // Checked before the registration result, so a cancel that arrives during
                    // registration stops the run even if registration succeeded.
                    if (_eventStopThread.WaitOne(0, true))
                    {
                        return "Cancelled by event";
                    }
                    if (!result.IsOk)
                    {
                        // A failed registration records a status and skips to the next device. No
                        // handshake is made, so progress does not advance for this device.
                        DeviceTraceStatus failStatus = new DeviceTraceStatus((string)deviceInfo.Name, (int)deviceInfo.SerialNumber, (byte)deviceInfo.DeviceType, LocallyStoredTraceProcess.ProcessErrorCode.RegisterToDeviceFail, $"RegisterClientToDevice Failed for {deviceInfo.Name} [type:{deviceInfo.DeviceType} serial:{deviceInfo.SerialNumber}].");
                        LogError(failStatus.Message);
                        _locallyStoredTraceModel.AddDeviceTraceStatus(failStatus);
                        continue; // skip this device on failure
                    }
                }
                else // The supervisor is handled as XnpSupervisorHandler, not as a XnpDeviceHandler
                {
                    deviceHandler = _xnpClientModel.XnpClient.SupervisorHandler;
                }

                _locallyStoredTraceModel.ProgressMessage = $"Collecting trace from {deviceHandler.Name} with serial {deviceHandler.SerialNumber}.";
                // The process shares the stop event and the model, so cancel and timeout reach it
                // while Run is in progress.
                _process = new LocallyStoredTraceProcess(deviceHandler, _eventStopThread, _locallyStoredTraceModel);
                string fileName, errorMessage;
                int numberOfTraceCollected;
                var processResult = _process.Run(dateString, tempTraceFolder, instrumentProtocol, out fileName, out errorMessage, out numberOfTraceCollected);

                // The status starts with an empty message, which each case below fills in.
                var status = new DeviceTraceStatus((string)deviceInfo.Name, (int)deviceInfo.SerialNumber, (byte)deviceInfo.DeviceType, processResult, string.Empty);
                switch (processResult)
                {
                    case LocallyStoredTraceProcess.ProcessErrorCode.OK:
                        if (fileName != string.Empty)
                        {
                            // Waits until StartThread has read the previous message, then
                            // overwrites the shared fields under the lock before signaling.
                            _messageReady.WaitOne();
                            lock (Locker)
                            {
                                _messageFileName = fileName;
                                _messageDeviceName = deviceHandler.Name;
                            }
                            _messageWritten.Set();
                        }
                        // Keeps the largest count seen so far; for example, 120 followed by 80
                        // leaves 120. The value is carried into the done result.
                        _locallyStoredTraceModel.MaxNumberOfTraceCollectedForOneDevice = Math.Max(_locallyStoredTraceModel.MaxNumberOfTraceCollectedForOneDevice, (uint)numberOfTraceCollected);
                        status.Message = $"Successfylly collect {numberOfTraceCollected} events for {deviceInfo.Name} [type:{deviceInfo.DeviceType} serial:{deviceInfo.SerialNumber}].";
                        Log(status.Message);
                        break;
                    case LocallyStoredTraceProcess.ProcessErrorCode.Aborted:
                        status.Message = $"Aborted collect for {deviceInfo.Name} [type:{deviceInfo.DeviceType} serial:{deviceInfo.SerialNumber}]. ErrorMsg:{errorMessage}";
                        LogError(status.Message);
                        _locallyStoredTraceModel.AddDeviceTraceStatus(status);
                        // Aborted ends the whole run. The status is added here because the add
                        // after the switch is not reached, and errorMessage becomes StartThread's
                        // result.
                        return errorMessage;
                    case LocallyStoredTraceProcess.ProcessErrorCode.EventLost:
                        // EventLost and the two failure codes below are logged and recorded, and
                        // the loop continues with the next device.
                        status.Message = $"Lost events during collect for {deviceInfo.Name} [type:{deviceInfo.DeviceType} serial:{deviceInfo.SerialNumber}]. ErrorMsg:{errorMessage}";
                        LogError(status.Message);
                        break;
                    case LocallyStoredTraceProcess.ProcessErrorCode.GetDeviceInfoFail:
                        status.Message = $"GetDeviceInfo failed during collect for {deviceInfo.Name} [type:{deviceInfo.DeviceType} serial:{deviceInfo.SerialNumber}]. ErrorMsg:{errorMessage}";
                        LogError(status.Message);
                        break;
                    case LocallyStoredTraceProcess.ProcessErrorCode.SendLocallyStoredTraceFail:
                        status.Message = $"SendLocallyStoredTrace request failed during collect for {deviceInfo.Name} [type:{deviceInfo.DeviceType} serial:{deviceInfo.SerialNumber}]. ErrorMsg:{errorMessage}";
                        LogError(status.Message);
                        break;
                    case LocallyStoredTraceProcess.ProcessErrorCode.DeviceHasNoEvents:
                        // An empty file name tells StartThread to show the "No trace found"
                        // message for this device.
                        _messageReady.WaitOne();
                        lock (Locker)
                        {
                            _messageFileName = string.Empty;
                            _messageDeviceName = deviceHandler.Name;
                        }
                        _messageWritten.Set();
                        status.Message = $"No trace found for {deviceInfo.Name} [type:{deviceInfo.DeviceType} serial:{deviceInfo.SerialNumber}].";
                        Log(status.Message);
                        break;
                    default:
                        status.Message = $"Got unhandled process result: {processResult} for {deviceInfo.Name} [type:{deviceInfo.DeviceType} serial:{deviceInfo.SerialNumber}]. ErrorMsg:{errorMessage}";
                        LogError(status.Message);
                        break;

                }
                // Every case that does not return reaches this line and adds the device's status,
                // which triggers a status update to the view.
                _locallyStoredTraceModel.AddDeviceTraceStatus(status);
            }
            return string.Empty;
        }

        /// <summary>
        /// Zip failures are logged and passed on to the caller, which then reports the failure and
        /// keeps the folder.
        /// </summary>
        private void AddTraceFolderToZip(string zipFileName, string folderToAdd)
        {
            try
            {
                // A missing folder produces no archive and no exception.
                if (Directory.Exists(folderToAdd))
                {
                    ZipHelper.CreateZipAndAddFolder(zipFileName, folderToAdd);
                }
            }
            catch (Exception ex)
            {
                LogError(string.Format("Failed to add folder {0} to archive {1}: {2}", folderToAdd, zipFileName, ex.Message));
                // Rethrows with the original stack, so StartThread's catch reports the failure and
                // keeps the folder.
                throw;
            }
        }

        private void Log(string message)
        {
            // Nothing is logged when no log model was given.
            if (_logModel != null)
            {
                _logModel.LogString = new LogMessage(message, LogFormat.OK);
            }
        }

        private void LogError(string message)
        {
            if (_logModel != null)
            {
                _logModel.LogString = new LogMessage(message, LogFormat.Failed);
            }
        }
    }
}
