/*
 * Collects service logs from each device in the supervisor's device list into a zip file, and
 * clears those logs on request, driven by events from the view and the models. A collect request
 * runs StartThread on the thread that raised it. StartThread starts a worker that walks the device
 * list and runs one ServiceLogProcess per device into a timestamped temp folder, then polls until
 * the worker ends and zips the folder. Worker and poller pass per-device progress through static
 * name fields guarded by Locker and two auto-reset events. A manual-reset stop event, set by
 * cancel or timeout, is shared with each ServiceLogProcess.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Brimeto.Types;
using Brimeto.Core;
using Supervisor = Brimeto.Core.Supervisor;
using DeviceCommon = Brimeto.Core.DeviceCommon;
using Brimeto.Types.Devices;
using Brimeto.Xnp.Wrapper;
using Brimeto.Xnp.Wrapper.Helpers;
using Brimeto.Xnp.Common.Commands;
using Brimeto.Xnp.Common.Models;
using Brimeto.Xnp.Common.HelpClasses;
using Brimeto.Xnp.Common.Views;

namespace Brimeto.Xnp.Common.Controllers
{
    public class ServiceLogController
    {
        private readonly IXnpClientModel _xnpClientModel;
        private readonly ILogModel _logModel;
        private readonly IServiceLogModel _serviceLogModel;
        private readonly IServiceLogView _serviceLogView;
        private readonly IProtocolSelectorModel _protocolSelectorModel;
        /// <summary>
        /// Replaced for each device in WorkerThreadFunction, so it holds only the latest device's
        /// process.
        /// </summary>
        private ServiceLogProcess _process;
        private Thread _workerThread;
        private readonly Stopwatch _stopWatchCollectServiceLog;
        /// <summary>
        /// Together with _messageReady this forms a one-slot mailbox: _messageReady signals the
        /// slot is free, _messageWritten signals it holds a new message. Being static, these are
        /// shared by all instances and replaced by each constructor.
        /// </summary>
        private static EventWaitHandle _messageWritten;
        private static EventWaitHandle _messageReady;
        /// <summary>
        /// Mailbox contents, written by the worker and read by StartThread, both under Locker; an
        /// empty file name means the device had no events, so the device name is shown instead.
        /// </summary>
        private static string _messageFileName;
        private static string _messageDeviceName;
        /// <summary>
        /// Timestamp taken per collect request; it names the temp folder and is handed to every
        /// ServiceLogProcess of that run.
        /// </summary>
        private string _dateString;
        private readonly string _defaultServiceLogDirectory;
        private int _numberOfDevices;
        private static readonly object Locker = new object();

        /// <summary>
        /// Once set, it stays set, so the worker and the running process see cancellation at any
        /// later check until StartThread resets it for the next run.
        /// </summary>
        private static ManualResetEvent _eventStopThread;

        /// <summary>
        /// Subscribes the handlers to view, model and connection events; both mailbox events start
        /// unsignalled, so the worker cannot post until StartThread opens the slot.
        /// </summary>
        public ServiceLogController(IXnpClientModel xnpClientModel, ILogModel logModel, IServiceLogModel serviceLogModel, IServiceLogView serviceLogView, IProtocolSelectorModel protocolSelectorModel)
        {
            _xnpClientModel = xnpClientModel;
            _protocolSelectorModel = protocolSelectorModel;

            _xnpClientModel.ConnectedToSupervisorChanged += XnpClientModelConnectedToSupervisorChanged;

            _logModel = logModel;
            _serviceLogModel = serviceLogModel;

            _serviceLogView = serviceLogView;
            _serviceLogView.CollectServiceLogRequested += ServiceLogViewCollectServiceLogRequested;
            _serviceLogView.ClearServiceLogRequested += ServiceLogViewClearServiceLogRequested;
            _serviceLogModel.CollectedServiceLogStatusChanged += ServiceLogModelCollectedServiceLogStatusChanged;
            _serviceLogModel.ServiceLogProgressChanged += ServiceLogModelServiceLogProgressChanged;

            _serviceLogView.CancelCollectServiceLogRequested += ServiceLogViewCancelCollectServiceLogRequested;

            _stopWatchCollectServiceLog = new Stopwatch();
            _messageWritten = new AutoResetEvent(false);
            _messageReady = new AutoResetEvent(false);
            _eventStopThread = new ManualResetEvent(false);

            // Logs are staged under the user's Personal folder in Brimeto\ServiceLog, one
            // subfolder per run.
            _defaultServiceLogDirectory = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal),
                @"Brimeto\ServiceLog");
            _numberOfDevices = 0;
        }
        /// <summary>
        /// Refreshes the shown instrument name and enables the view only while connected to the
        /// supervisor.
        /// </summary>
        private void XnpClientModelConnectedToSupervisorChanged(object sender, EventArgs e)
        {
            // Cleared first so a disconnect or a failed GetInstrumentInfo leaves no stale name.
            _serviceLogView.InstrumentName = string.Empty;
            Supervisor.GetInstrumentInfo_Response response;

            if (_xnpClientModel.ConnectedToSupervisor && SupervisorCommands.GetInstrumentInfo(_xnpClientModel, _logModel, out response).IsOk)
            {
                _serviceLogView.InstrumentName = response.InstrumentName;
            }
                     
            // Only WinForms views are enabled or disabled; the event may come from another thread,
            // so Invoke runs the change on the control's UI thread when required.
            if (_serviceLogView is System.Windows.Forms.Control)
            {
                {
                    var viewControl = _serviceLogView as System.Windows.Forms.Control;
                    if (viewControl.InvokeRequired)
                    {
                        #region Delegates
                        viewControl.Invoke((Action)delegate()
                        {
                            viewControl.Enabled = _xnpClientModel.ConnectedToSupervisor;
                        });
                        #endregion
                    }
                    else
                    {
                        viewControl.Enabled = _xnpClientModel.ConnectedToSupervisor;
                    }
                }
            }

        }

        // ReSharper disable once UnusedParameter.Local
        private void ServiceLogViewCancelCollectServiceLogRequested(object sender, EventArgs e)
        {
            // Only signals while a worker runs; WorkerThreadFunction and the ServiceLogProcess
            // notice the set event at their next check rather than stopping at once.
            if (_workerThread != null && _workerThread.IsAlive)
            {
                _eventStopThread.Set();
            }
        }

        /// <summary>
        /// Sends GetDeviceInfo through the supervisor handler, logs the outcome as OK or Failed
        /// with the query values, and returns the request result; the worker uses it with zeros to
        /// get the device list.
        /// </summary>
        private IRequestInfo GetDeviceInfo(IXnpClientBase xnpClient, ILogModel logModel, byte deviceType, uint deviceSerial, ushort deviceAddress, out Supervisor.GetDeviceInfo_Response response)
        {
            Supervisor.GetDeviceInfo_Request request = new Supervisor.GetDeviceInfo_Request
            {
                DeviceAddress = deviceAddress,
                DeviceSerial = deviceSerial,
                DeviceType = deviceType
            };

            var result = (xnpClient.SupervisorHandler).SendRequest(request, out response);
            if (result.IsOk)
            {
                logModel.LogString = new LogMessage(String.Format("GetDeviceInfo OK, DeviceType: {0} DeviceSerial: {1} Address: {2} ", deviceType, deviceSerial, deviceAddress), LogFormat.OK);
            }
            else
            {
                logModel.LogString = new LogMessage(String.Format("GetDeviceInfo Failed, DeviceType: {0} DeviceSerial: {1} Address: {2} ", deviceType, deviceSerial, deviceAddress), LogFormat.Failed);
            }
            return result;
        }

        private void ServiceLogViewClearServiceLogRequested(object sender, EventArgs e)
        {
            var logModel = _logModel;
            Supervisor.GetDeviceInfo_Response supervisorResponse;

            // Queries the device list with zero type, serial and address; on failure the view is
            // told the clear failed and no device is touched.
            IRequestInfo requestInfo = SupervisorCommands.GetDeviceInfo(this._xnpClientModel, logModel, 0, 0, 0, out supervisorResponse);
            if (!requestInfo.IsOk)
            {
                this.LogError(String.Format("GetDeviceInfo request failed when handling ClearServiceLog request."));
                string errorMessage = String.Format("Could not clear because information of devices could not be obtained. GetDeviceInfo request failed: {0}", requestInfo.Dump());
                this._serviceLogView.SetClearServiceLogDone(new ServiceLogDone(false, errorMessage));
                return;
            }

            // Each device gets its own clear request; a failure is only logged and the loop goes
            // on to the next device.
            foreach (var deviceInfo in supervisorResponse.Devices)
            {
                IXnpDeviceHandler deviceHandler;

                // Device type 255 is handled through the supervisor itself.
                if (deviceInfo.DeviceType == 255)
                {
                    deviceHandler = _xnpClientModel.XnpClient.SupervisorHandler;
                }
                else
                {
                    requestInfo = _xnpClientModel.XnpClient.SupervisorHandler.RegisterClientToDevice((byte)deviceInfo.DeviceType, (ushort)deviceInfo.Address, (uint)deviceInfo.SerialNumber, out deviceHandler);
                }

                // For type 255 the short-circuit skips requestInfo, which still holds an earlier
                // result.
                if (deviceInfo.DeviceType == 255 || requestInfo.IsOk)
                {
                    var request = new DeviceCommon.ClearServiceLogEntries_Request();
                    DeviceCommon.ClearServiceLogEntries_Response response;

                    // A registered device with no handler is skipped without a log entry.
                    if (deviceHandler != null)
                    {
                        requestInfo = deviceHandler.SendRequest(request, out response);
                        if (!requestInfo.IsOk)
                        {
                            this.LogError(String.Format("ClearerviceLogEntries Failed, DeviceType: {0} DeviceSerial {1} Address {2}, {3}",
                                deviceInfo.DeviceType, deviceInfo.SerialNumber, deviceInfo.Address, requestInfo.Dump()));
                        }
                    }
                }
                else
                {
                    this.LogError(String.Format("RegisterClientToDevice Failed, DeviceType: {0} DeviceSerial {1} Address {2}, {3}",
                        deviceInfo.DeviceType, deviceInfo.SerialNumber, deviceInfo.Address, requestInfo.Dump()));
                }
            }
            // Reported as success with the total device count, even if some devices failed to
            // register or clear; those failures appear only in the log.
            this._serviceLogView.SetClearServiceLogDone( new ServiceLogDone(true, String.Format("Completed clear of service log for {0} devices", supervisorResponse.Devices.Length )));
        }

        /// <summary>
        /// An empty file name is rejected with a log entry; otherwise per-device status is cleared
        /// and the whole collect runs synchronously here.
        /// </summary>
        private void ServiceLogViewCollectServiceLogRequested(object sender, CollectServiceLogRequestedEventArgs e)
        {
            if (!String.IsNullOrEmpty(e.ZipFileName))
            {
                // A fresh timestamp per request gives each run its own temp folder.
                _dateString = FileHelper.TimeStampAsString(DateTime.Now);

                _serviceLogModel.ClearDeviceServiceLogStatus();
                this.StartThread(e.ZipFileName, e.CollectServiceLogTimeoutMs);
            }
            else
            {
                this.LogError(string.Format("Controller got CollectServiceLogRequest without filename"));
            }
        }

        /// <summary>
        /// Pushes the model's full per-device status list to the view whenever the model reports a
        /// change.
        /// </summary>
        private void ServiceLogModelCollectedServiceLogStatusChanged(object sender, EventArgs e)
        {
            _serviceLogView.SetCollectedDeviceServiceLogStatus(_serviceLogModel.GetDeviceServiceLogStatusList());
        }

        /// <summary>
        /// Copies the model's progress message, maximum and value into one status object for the
        /// view.
        /// </summary>
        private void ServiceLogModelServiceLogProgressChanged(object sender, EventArgs e)
        {
            ServiceLogStatus serviceLogStatus = new ServiceLogStatus(_serviceLogModel.ProgressMessage, _serviceLogModel.ProgressMax, _serviceLogModel.ProgressValue);
            _serviceLogView.SetServiceLogProgress(serviceLogStatus);
        }

        /// <summary>
        /// Blocks the calling thread until the worker finishes or the timeout hits, then zips the
        /// temp folder into zipFile and deletes the folder, except when zipping fails.
        /// </summary>
        private void StartThread(string zipFile, int collectServiceLogTimeoutMs)
        {
            string tempServiceLogFolder = Path.Combine(_defaultServiceLogDirectory, string.Format("ServiceLog_{0}", _dateString));

            if (!Directory.Exists(tempServiceLogFolder))
            {
                Directory.CreateDirectory(tempServiceLogFolder);
            }

            // Clears a cancel left over from an earlier run; without this the new worker would
            // stop at its first check.
            _eventStopThread.Reset();
            string result = string.Empty;
            // The worker writes result through the closure; an empty string means success,
            // anything else is the failure text shown to the user.
            _workerThread = new Thread(
                            () =>
                            {
                                result = WorkerThreadFunction(_dateString, tempServiceLogFolder);
                            });
            _workerThread.Name = "Collect service log worker thread";
            _workerThread.Start();

            _stopWatchCollectServiceLog.Reset();
            _stopWatchCollectServiceLog.Start();
            // Opens the mailbox for the first message; without it the worker would block forever
            // on its first WaitOne of _messageReady.
            _messageReady.Set();

            int numberOfDevicesHandled = 0;
            // Polls every 500 ms so the timeout check runs even when no device posts a message.
            while (_workerThread.IsAlive)
            {
                if (_messageWritten.WaitOne(500, true))
                {
                    lock (Locker)
                    {
                        // Counts only devices that post a message, meaning an OK collect with a
                        // file or no events; failed devices do not advance progress. With 5
                        // devices, 3 with files, 1 empty and 1 failed, the count ends at 4.
                        _serviceLogModel.ProgressValue = ++numberOfDevicesHandled;
                        if (_messageFileName != string.Empty)
                        {
                            _serviceLogModel.ProgressMessage = string.Format("Adding service log file {0} to collection completed.", _messageFileName);
                        }
                        else if (_messageDeviceName != string.Empty)
                        {
                            _serviceLogModel.ProgressMessage = string.Format("No service log found for device {0}",
                                _messageDeviceName);
                        }
                    }
                    // Frees the slot only after the message is read, so the worker cannot
                    // overwrite a message that has not been shown.
                    _messageReady.Set();
                }

                // A timeout of zero or less disables the limit.
                if (collectServiceLogTimeoutMs > 0 && _stopWatchCollectServiceLog.ElapsedMilliseconds > collectServiceLogTimeoutMs)
                {
                    _eventStopThread.Set();
                    _workerThread.Join(1000);
                    // Integer division in seconds: 30000 ms reads as 30s, 1500 ms as 1s.
                    result = string.Format("Collect service logs exceeded maximum time of {0}s. Aborting.", collectServiceLogTimeoutMs / 1000);
                    break;
                }

            }

            // If the worker is still alive after one second, only a console line is written and
            // the finish steps go ahead.
            if (!_workerThread.Join(1000))
            {
                Console.WriteLine(@"timeout waiting for thread _workerThread.Join");
            }

            // Zipping happens only on success; cancel, timeout or worker errors report the failure
            // text and discard the temp folder.
            if (result == string.Empty)
            {
                if (Directory.Exists(tempServiceLogFolder)) 
                {
                    try
                    {
                        AddServiceLogFolderToZip(zipFile, tempServiceLogFolder);
                        _serviceLogView.SetCollectServiceLogDone(new ServiceLogDone(true, string.Format("Collected service logs from {0} devices.", numberOfDevicesHandled)));
                    }
                    catch (Exception e)
                    {
                        // The temp folder is kept so the collected logs are not lost.
                        _serviceLogView.SetCollectServiceLogDone(new ServiceLogDone(false, string.Format("Could not create archive {0}: {1}. Collected logs are kept in {2}.", zipFile, e.Message, tempServiceLogFolder)));
                        // Returning here skips the delete below so the staged logs survive a
                        // failed archive.
                        return;
                    }
                }
                else
                {
                    _serviceLogView.SetCollectServiceLogDone(new ServiceLogDone(false, string.Format("The folder {0} could not be found", tempServiceLogFolder)));
                }
            }
            else
            {
                _serviceLogView.SetCollectServiceLogDone(new ServiceLogDone(false, result));
            }

            // Delete temp folder
            if (Directory.Exists(tempServiceLogFolder))
            {
                // Removes the staged files recursively once they are zipped or the run failed.
                Directory.Delete(tempServiceLogFolder, true);
            }
        }
        
        /// <summary>
        /// Runs on the worker thread: lists devices, sets the progress maximum, then collects each
        /// device's log through a ServiceLogProcess, posting file results to StartThread via the
        /// mailbox. Returns an empty string on success, or an error text that ends the run.
        /// </summary>
        private string WorkerThreadFunction(string dateString, string tempServiceLogFolder)
        {
            Supervisor.GetDeviceInfo_Response response;
            var result = GetDeviceInfo(_xnpClientModel.XnpClient, _logModel, 0, 0, 0, out response);
            if (!result.IsOk)
            {
                return "Could not get an OK response for GetDeviceInfo request.";
            }

            // Zero-timeout wait only tests the stop event, so cancelling during the device query
            // ends the run before any device is handled.
            if (_eventStopThread.WaitOne(0, true))
            {
                return "Cancelled by event";
            }

            // The progress maximum is the device count; StartThread advances the value as messages
            // arrive.
            _numberOfDevices = response.Devices.Length;
            _serviceLogModel.ProgressMax = _numberOfDevices;
            _serviceLogModel.ProgressValue = 0;

            foreach (var deviceInfo in response.Devices)
            {
                IXnpDeviceHandler deviceHandler;

                // Device type 255 is handled through the supervisor itself.
                if (deviceInfo.DeviceType == 255)
                {
                    deviceHandler = _xnpClientModel.XnpClient.SupervisorHandler;
                }
                else
                {
                    // A successful registration overwrites result, which the check below reads;
                    // for type 255 result is still the OK device-list result.
                    result = _xnpClientModel.XnpClient.SupervisorHandler.RegisterClientToDevice((byte)deviceInfo.DeviceType, (ushort)deviceInfo.Address, (uint)deviceInfo.SerialNumber, out deviceHandler);
                    // Cancellation is also tested after each registration, since that call may
                    // take time.
                    if (_eventStopThread.WaitOne(0, true))
                    {
                        return "Cancelled by event";
                    }
                }
                if (deviceInfo.DeviceType == 255 || result.IsOk)
                {
                    _serviceLogModel.ProgressMessage = string.Format("Collecting service log from {0} with serial {1}.", deviceHandler.Name, deviceHandler.SerialNumber);

                    // The process gets the shared stop event, so a cancel can end a collect
                    // partway and come back as Aborted.
                    _process = new ServiceLogProcess(deviceHandler, _eventStopThread, _serviceLogModel, _xnpClientModel);
                    int numberOfEventsCollected;
                    string collectFileName;
                    string collectErrorMessage;
                    // Writes into the temp folder and returns the file name, error text and event
                    // count through out parameters.
                    ServiceLogProcess.ProcessErrorCode errorCode = _process.Run(dateString, tempServiceLogFolder, out collectFileName, out collectErrorMessage, out numberOfEventsCollected);
                    var deviceLogStatus = new DeviceServiceLogStatus(deviceInfo.Name, (int) deviceInfo.SerialNumber, deviceInfo.DeviceType, errorCode, string.Empty);

                    switch (errorCode)
                    {
                        case ServiceLogProcess.ProcessErrorCode.OK:
                            if (collectFileName != string.Empty)
                            {
                                // Waits until StartThread has read the previous message before
                                // writing the next; an OK result without a file name posts
                                // nothing.
                                _messageReady.WaitOne();
                                lock (Locker)
                                {
                                    _messageFileName = collectFileName;
                                    _messageDeviceName = deviceHandler.Name;
                                }
                                _messageWritten.Set();
                            }
                            deviceLogStatus.Message = string.Format("Successfylly collected {3} log event(s) from {2} [type:{0} serial:{1}].", deviceInfo.DeviceType, deviceInfo.SerialNumber, deviceInfo.Name, numberOfEventsCollected);
                            Log(deviceLogStatus.Message);
                            break;

                        case ServiceLogProcess.ProcessErrorCode.Aborted:
                            deviceLogStatus.Message = string.Format("Aborted collect for {2} [type:{0} serial:{1}]. ErrorMsg:{3}", deviceInfo.DeviceType, deviceInfo.SerialNumber,deviceInfo.Name, collectErrorMessage);
                            LogError(deviceLogStatus.Message);
                            _serviceLogModel.AddDeviceServiceLogStatus(deviceLogStatus);
                            // Aborted is the only outcome that ends the loop; its status is added
                            // here because the return skips the common add below.
                            return collectErrorMessage;   // stop function if cancelled

                        case ServiceLogProcess.ProcessErrorCode.EventLost:
                            deviceLogStatus.Message = string.Format("Lost events during collect for {2} [type:{0} serial:{1}]. ErrorMsg:{3}", deviceInfo.DeviceType, deviceInfo.SerialNumber, deviceInfo.Name, collectErrorMessage);
                            LogError(deviceLogStatus.Message);
                            break;

                        case ServiceLogProcess.ProcessErrorCode.GetDeviceInfoFail:
                            deviceLogStatus.Message = string.Format("GetDeviceInfo failed during collect for {2} [type:{0} serial:{1}]. ErrorMsg:{3}", deviceInfo.DeviceType, deviceInfo.SerialNumber, deviceInfo.Address, collectErrorMessage);
                            LogError(deviceLogStatus.Message);
                            break;

                        case ServiceLogProcess.ProcessErrorCode.SendServiceLogFail:
                            deviceLogStatus.Message = string.Format("SendServiceLog request failed during collect for {2} [type:{0} serial:{1}]. ErrorMsg:{3}", deviceInfo.DeviceType,
                                deviceInfo.SerialNumber, deviceInfo.Name, collectErrorMessage);
                            LogError(deviceLogStatus.Message);
                            break;

                        case ServiceLogProcess.ProcessErrorCode.DeviceHasNoEvents:
                            // A device without events still posts a message, with an empty file
                            // name, so StartThread counts it and names the device.
                            _messageReady.WaitOne();
                            lock (Locker)
                            {
                                _messageFileName = string.Empty;
                                _messageDeviceName = deviceHandler.Name;
                            }
                            _messageWritten.Set();
                            deviceLogStatus.Message = string.Format("No service log found for {2} [type:{0} serial:{1}].", deviceInfo.DeviceType, deviceInfo.SerialNumber,
                                deviceInfo.Name);
                            Log(deviceLogStatus.Message);
                            break;

                        default:
                            deviceLogStatus.Message = string.Format("Got unhandled process result: {4} for {2} [type:{0} serial:{1}]. ErrorMsg:{3}", deviceInfo.DeviceType,
                                deviceInfo.SerialNumber, deviceInfo.Name, collectErrorMessage, errorCode);
                            LogError(deviceLogStatus.Message);
                            break;
                    }

                    // Each handled device gets one status entry whatever the outcome, which
                    // triggers the view's status refresh through the model.
                    _serviceLogModel.AddDeviceServiceLogStatus(deviceLogStatus);
                }
                else
                {
                    // Registration failures are recorded with their own code and the loop goes on
                    // to the next device.
                    var deviceLogStatus = new DeviceServiceLogStatus(deviceInfo.Name, (int)deviceInfo.SerialNumber, deviceInfo.DeviceType, ServiceLogProcess.ProcessErrorCode.RegisterToDeviceFail, string.Format("RegisterClientToDevice Failed for {2} [type:{0} serial:{1}].", deviceInfo.DeviceType, deviceInfo.SerialNumber, deviceInfo.Name));
                    LogError(deviceLogStatus.Message);
                    _serviceLogModel.AddDeviceServiceLogStatus(deviceLogStatus);
                }
            }

            // Reached after all devices, even if some reported errors; only Aborted or
            // cancellation returns a failure text.
            return string.Empty;   // Success
        }

        /// <summary>
        /// Does nothing if the folder is missing; StartThread checks that before calling.
        /// </summary>
        private void AddServiceLogFolderToZip(string zipFileName, string folderToAdd)
        {
            // Zip errors are logged and then passed on, so StartThread can report the failure.
            try
            {
                if (Directory.Exists(folderToAdd))
                {
                    ZipHelper.CreateZipAndAddFolder(zipFileName, folderToAdd);
                }
            }
            catch (Exception e)
            {
                // Logged and rethrown so StartThread can report the failure and keep the folder.
                LogError(string.Format("Failed to add folder {0} to archive {1}: {2}", folderToAdd, zipFileName, e.Message));
                throw;
            }
        }

        /// <summary>
        /// Both log helpers write nothing when no log model was given.
        /// </summary>
        private void Log(string message)
        {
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
