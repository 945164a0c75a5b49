/*
 * Drives service-log collection from an instrument and turns the result into a text report.
 * CollectServiceLogs asks the instrument for its name, builds a time-stamped zip file name and
 * raises CollectServiceLogRequested so a listener performs the transfer. The status and progress
 * callbacks write into the ILogReport and IProgress given to the constructor. On a successful done
 * callback with no prior Cancel, the zip is unpacked into a ServiceLogs folder and deleted. Each
 * .slog file is then decoded into text entries, which are sorted and written to the report, the
 * console and AllServiceLogEntries.txt. CollectServiceLogs must run before the callbacks, because
 * it creates the device list and the file name they use.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using Brimeto.Core.DeviceCommon;
using Brimeto.Core.Supervisor;
using Brimeto.Types.Devices;
using Brimeto.Xnp.Common.HelpClasses;
using Brimeto.Xnp.Common.Models;
using Brimeto.Xnp.Common.UserControls;
using Brimeto.Xnp.Common.Views;
using Brimeto.Xnp.Wrapper;
using XnpServiceLog = Brimeto.Xnp.Common.UserControls.ServiceLogViewUserControl;

namespace LogCollector
{
    internal class ServiceLogViewImpl : IServiceLogView
    {
        private string _fileName;
        /// <summary>
        /// Device types already reported in the current collection; it stays null until
        /// CollectServiceLogs runs, so status callbacks with devices must come after that call.
        /// </summary>
        private List<int> _devicesCollected;
        /// <summary>
        /// Set by Cancel and reset by CollectServiceLogs; while set, even a successful done
        /// callback is reported as a failed collect.
        /// </summary>
        private bool _progressCancelled;
        private ILogModel _logModel;
        private ILogReport _infoLog;
        private IProgress _progress;

        public string InstrumentName { get; set; }

        public event EventHandler<CollectServiceLogRequestedEventArgs> CollectServiceLogRequested;
        public event EventHandler ClearServiceLogRequested;
        public event EventHandler CancelCollectServiceLogRequested;

        public ServiceLogViewImpl(ILogReport infoLog, ILogModel logModel, IProgress progress)
        {
            _logModel = logModel;
            _infoLog = infoLog;
            _progress = progress;
            _progressCancelled = false;
        }

        public void SetCollectedDeviceServiceLogStatus(List<DeviceServiceLogStatus> deviceServiceLogStatusList)
        {
            foreach (DeviceServiceLogStatus deviceStatus in deviceServiceLogStatusList)
            {
                // Each device type is reported at most once per collection, so repeated status
                // updates for the same device add no further lines.
                if (!_devicesCollected.Contains(deviceStatus.DeviceType))
                {
                    // The {0,-12} format left-aligns the name in 12 characters, so a 4-character
                    // name is followed by 8 spaces before " => ".
                    string message = string.Format("{0,-12} => {1}", deviceStatus.DeviceName, deviceStatus.Message);
                    _infoLog.AddToLogReport(message);
                    _devicesCollected.Add(deviceStatus.DeviceType);
                }
            }
        }

        public void SetServiceLogProgress(ServiceLogStatus serviceLogStatus)
        {
            Console.WriteLine("PROGRESS TEXT: " + serviceLogStatus.Message);
            _progress.Message = serviceLogStatus.Message;
            _progress.MaxValue = serviceLogStatus.ProgressMax;
            // Clamps the shown value to the maximum, so current 120 with max 100 displays 100.
            _progress.Value = Math.Min(serviceLogStatus.ProgressCurrent, serviceLogStatus.ProgressMax);
        }

        public void SetCollectServiceLogDone(ServiceLogDone serviceLogDone)
        {
            if ((serviceLogDone.Success) && (!_progressCancelled))
            {
                // An empty message from the done event falls back to the default success text.
                if (serviceLogDone.Message != string.Empty)
                {
                    _logModel.LogString.Message = serviceLogDone.Message;
                }
                else
                {
                    _logModel.LogString.Message = "Service logs collected.";
                }

                // The zip named in CollectServiceLogs is unpacked and then removed, leaving only
                // the extracted files in ServiceLogs under the working directory.
                ZipHelper.ExtractZipFile(_fileName, "", "ServiceLogs");
                File.Delete(_fileName);

                // Create the report file
                DirectoryInfo di = new DirectoryInfo("ServiceLogs");
                if (di.Exists)
                {
                    // The file list is taken before the summary file is created, and only .slog
                    // files are read, so the summary is never parsed as a log.
                    var files = di.GetFiles();
                    if (files.Length > 0)
                    {
                        List<string> allEntries = new List<string>();
                        // The summary file is created or overwritten on each successful collect.
                        using (StreamWriter writer = new StreamWriter(di.FullName + "\\AllServiceLogEntries.txt"))
                        {
                            foreach (var file in files)
                            {
                                if (string.Compare(file.Extension, ".slog", StringComparison.InvariantCultureIgnoreCase) == 0)
                                {
                                    string errorMessageParse;
                                    List<string> entries;
                                    // The parse result is not checked, so entries decoded before a
                                    // read error are still merged in.
                                    ReadServiceLogFile(file.FullName, out errorMessageParse, out entries);
                                    allEntries.AddRange(entries);
                                }
                            }

                            // Entries from all files are merged and sorted as strings with the
                            // default comparer, so their order follows the line text, not the
                            // source file.
                            allEntries.Sort();
                            _infoLog.AddToLogReport(string.Format("\nAll {0} service log entries as text:", allEntries.Count));
                            Console.WriteLine(string.Format("({0} service log entries.)", allEntries.Count));
                            foreach (string entry in allEntries)
                            {
                                Console.WriteLine(entry);
                                // A null entry becomes an empty report line.
                                _infoLog.AddToLogReport(entry ?? "");
                                writer.WriteLine(entry);
                            }
                        }
                    }
                }
            }
            else
            {
                // A cancelled collection also ends here, so its message gets " Collect failed!"
                // appended.
                _logModel.LogString.Message = serviceLogDone.Message + " Collect failed!";
            }
        }

        public void SetClearServiceLogDone(ServiceLogDone serviceLogDone)
        {
            if (serviceLogDone.Success)
            {
                _logModel.LogString.Message = "Service logs successfully cleared.";
            }
            else
            {
                _logModel.LogString.Message = "Clear service log failed: " + serviceLogDone.Message;
            }
        }

        public void Cancel()
        {
            // The flag is set before the event is raised, so a done callback arriving afterwards
            // is treated as failed.
            _progressCancelled = true;
            _infoLog.AddToLogReportWarning("(Collect cancelled...)");
            if (CancelCollectServiceLogRequested != null)
            {
                CancelCollectServiceLogRequested(this, new EventArgs());
            }
        }

        public void CollectServiceLogs(IXnpClientBase xnpClient)
        {
            _devicesCollected = new List<int>();
            _progressCancelled = false;

            GetInstrumentInfo_Response response;
            xnpClient.SupervisorHandler.SendRequest<GetInstrumentInfo_Response>(new GetInstrumentInfo_Request(), out response);
            // For an instrument named X1 this gives "X1_<timestamp>_service_log.zip"; the same
            // name is later unpacked and deleted.
            _fileName = string.Format("{0}_{1}_service_log.zip", response.InstrumentName, FileHelper.TimeStampAsString(DateTime.Now));

            IXnpClientModel xnpClientModel = new XnpClientModel(xnpClient.Name) { XnpClient = xnpClient };
            // The protocol version lookup uses a temporary client model that wraps the given
            // client.
            ProtocolHelper.GetInstrumentProtocolVersion(xnpClientModel, _logModel);

            if (CollectServiceLogRequested != null)
            {
                // The timeout is set to 30 min = 1 800 000 ms.
                CollectServiceLogRequested(this, new CollectServiceLogRequestedEventArgs(_fileName, 1800000));  
            }
        }

        public void ClearAllServiceLogs()
        {
            if (ClearServiceLogRequested != null)
            {
                ClearServiceLogRequested(this, new EventArgs());
            }
        }

        /// <summary>
        /// Returns false if the header cannot be loaded or any exception occurs; entries then holds
        /// whatever was decoded before that point.
        /// </summary>
        private bool ReadServiceLogFile(string serviceLogFileName, out string errorMessage, out List<string> entries)
        {
            bool success = true;
            errorMessage = string.Empty;
            BinaryReader reader = null;
            entries = new List<string>();
            try
            {
                reader = new BinaryReader(File.OpenRead(serviceLogFileName));
                ServiceLogBinaryHeader header = new ServiceLogBinaryHeader();
                if (!header.LoadFromBinaryReader(reader, out errorMessage))
                {
                    return false;
                }

                // The do-while always parses at least one entry after the header, then repeats
                // until the stream position reaches its length.
                do
                {
                    // Create a service log event class instance as receiver
                    ServiceLogEntry_Event serviceLogEvent = new ServiceLogEntry_Event();

                    // Parse the service log event
                    serviceLogEvent.ParseBinaryStream(reader, header.Version);

                    // Stream the service log entry on screen.
                    XnpServiceLog.ServiceLogEntryWrapper wrapper = new XnpServiceLog.ServiceLogEntryWrapper(serviceLogEvent);
                    Console.WriteLine(wrapper);
                    entries.Add(wrapper.ToString());
                }
                while (reader.BaseStream.Position < reader.BaseStream.Length);
            }
            catch (Exception ex)
            {
                success = false;
                // The error text is the exception type name, a comma, then the exception message.
                errorMessage = string.Format("{0}, {1}", ex.GetType(), ex.Message);
            }
            finally
            {
                // The reader is closed here on every path, including the early return after a bad
                // header.
                if (reader != null)
                {
                    reader.Close();
                }
            }

            return success;
        }
    }
}
