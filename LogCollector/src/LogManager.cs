/*
 * Collects diagnostic data from a connected instrument into a local temporary folder, can pack
 * that folder into a zip, and can clear logs held on the instrument. CollectLogs drives one pass.
 * It clears the cached instrument info and makes the temp folder the process's current directory,
 * so every relative path used by the helper methods lands inside it. It then gathers instrument,
 * service, device, firmware-package, 1-wire, dump, traffic-trace, capability, service-log,
 * trace-log and firmware-update data in a fixed order, saving the report after each section. File
 * transfers go through the supervisor handler or through per-device handlers from
 * TryRegisterClient, reading 60000-byte chunks until a short reply arrives. ZipIt later packs the
 * folder, using the instrument name learned during collection, and then deletes it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using LogCollector.Properties;
using Brimeto.Core;
using Brimeto.Core.CommonTypes;
using Brimeto.Core.CoreCommon;
using Brimeto.Core.FileTransfer;
using Brimeto.Core.OneWireManagement;
using Brimeto.Core.Supervisor;
using Brimeto.Core.SupervisorDiagnostic;
using Brimeto.Core.XnpProtocol;
using Brimeto.Types;
using Brimeto.Types.Devices;
using Brimeto.Xnp.Common.Commands;
using Brimeto.Xnp.Common.Controllers;
using Brimeto.Xnp.Common.HelpClasses;
using Brimeto.Xnp.Common.Models;
using Brimeto.Xnp.Common.UserControls;
using Brimeto.Xnp.Wrapper;
using Brimeto.Xnp.Wrapper.Helpers;
using Brimeto.Xnp.Wrapper.Reflection;

namespace LogCollector
{
    public class LogManager
    {
        /// <summary>
        /// Name of the firmware update log file on the target. It is read and deleted in
        /// FileArea.None, and the same name is used for the local copy under the FirmwareUpdate
        /// folder.
        /// </summary>
        private const string ElnrUpdateLogFileNameOnTarget = "ElnrUpdate.log";
        /// <summary>
        /// Root folder on each device whose whole subtree is searched for dump files. Files in it
        /// are deleted, but only its subfolders are removed; the root itself stays.
        /// </summary>
        private const string TargetCoreDumpDir = @"Windows\DumpFiles";

        private readonly IXnpClientModel _xnpClientModel;
        private readonly ILogReport _logReport;
        /// <summary>
        /// Working folder for one collection. CollectLogs wipes and recreates it, ZipIt packs it
        /// and then deletes it.
        /// </summary>
        private readonly string _tempFolder;
        private readonly ILogModel _logModel;
        /// <summary>
        /// Set when CollectLogs starts writing the report. OutputName reads it, so the zip name
        /// carries the time of the last collection.
        /// </summary>
        private DateTime _collectTime;

        private IServiceLogModel _serviceLogModel;
        private ServiceLogViewImpl _serviceLogView;
        private ILocallyStoredTraceModel _locallyStoredTraceModel;
        private LocallyStoredTraceViewImpl _locallyStoredTraceView;
        /// <summary>
        /// Set only when GetInstrumentInfo gets a response. Until then it is null, which
        /// string.Format renders as an empty string in OutputName. ZipIt also uses it as the zip
        /// password when protection is requested.
        /// </summary>
        private string _instrumentName;

        /// <summary>
        /// Builds the instrument name, an underscore, the timestamp text from FileHelper for
        /// _collectTime, and then "_logs.zip". Before any successful collection the name part is
        /// empty, so the result starts with an underscore.
        /// </summary>
        public string OutputName { get { return string.Format("{0}_{1}_logs.zip", _instrumentName, FileHelper.TimeStampAsString(_collectTime)); } }

        /// <summary>
        /// Signature of a view's Cancel method, so either log view's cancel can be held in
        /// _cancelCb.
        /// </summary>
        private delegate void CancelCallback();


        public delegate void Done();
        /// <summary>
        /// Invoked at the end of CollectLogs whether collection finished or an exception was
        /// caught; null means nobody is notified.
        /// </summary>
        public Done DoneCallback;

        /// <summary>
        /// Holds the Cancel method of the view that is collecting right now and is null between
        /// those steps. CancelProgress calls through it.
        /// </summary>
        private CancelCallback _cancelCb;
        #region Device's list of required Supervisor capabilities,
        #region Device firmware versions from Supervisor

        /// <summary>
        /// Device types whose dump folders are searched and cleared. Type 255 also gets special
        /// handling in TryRegisterClient, which returns the supervisor handler for it instead of
        /// registering.
        /// </summary>
        private readonly List<TU8> _windowsDeviceTypes = new List<TU8>
        {
            255 // Service Management Device (Supervisor)
            ,16 // Service Management CE
            ,23 // Field Equipment Device
            ,13 // Display CE Device
            ,7  // Receiver Device
        };
        /// <summary>
        /// Set only by a successful GetInstrumentInfo request and reset to null at the start of
        /// each CollectLogs, so each collection queries the instrument again.
        /// </summary>
        private GetInstrumentInfo_Response _cachedInstrumentInfoResponse;

        /// <summary>
        /// Lazily requests instrument info from the supervisor and caches it only when the request
        /// succeeds. After a failure every access sends a new request and returns null until one
        /// succeeds.
        /// </summary>
        public GetInstrumentInfo_Response GetInstrumentInfoResponse
        {
            get {
                if (null != _cachedInstrumentInfoResponse)
                    return _cachedInstrumentInfoResponse;
                GetInstrumentInfo_Response response;
                var reqInfo = SupervisorCommands.GetInstrumentInfo(_xnpClientModel, _logModel, out response);
                if (reqInfo.IsOk)
                {
                    _cachedInstrumentInfoResponse = response;
                }
                return _cachedInstrumentInfoResponse;
            }
        }


        #endregion

        #endregion

        /// <summary>
        /// The progress sink goes to both log views, which report through infoLog and _logModel.
        /// The views are kept in fields because CollectLogs, ClearLog and cancellation call them
        /// later.
        /// </summary>
        public LogManager(IXnpClientModel xnpClientModel, ILogReport infoLog, string tempFolder, ILogModel logModel, IProgress progress)
        {
            _xnpClientModel = xnpClientModel;
            _logReport = infoLog;
            _tempFolder = tempFolder;
            _logModel = logModel;

            //
            // Log tabs
            //
            _serviceLogModel = new ServiceLogModel();
            _serviceLogView = new ServiceLogViewImpl(infoLog, _logModel, progress);
            // The controller is created to connect the client, models and view; no reference to it
            // is kept in this class.
            new ServiceLogController(_xnpClientModel, _logModel, _serviceLogModel, _serviceLogView, null);

            _locallyStoredTraceModel = new LocallyStoredTraceModel();
            _locallyStoredTraceView = new LocallyStoredTraceViewImpl(infoLog, _logModel, progress);
            // Same arrangement as for the service log: the trace controller is constructed and not
            // stored, and only the view and model fields are used afterwards.
            new LocallyStoredTraceController(_xnpClientModel, _logModel, _locallyStoredTraceModel, _locallyStoredTraceView);
        }

        /// <summary>
        /// Picks the action from the prefix of strItem, so "Service logs" and "ServiceX" both clear
        /// service logs. The text is compared case-sensitively and must not be null. "FWUpdate" and
        /// any unmatched text do nothing.
        /// </summary>
        public void ClearLog(string strItem)
        {
            if (strItem.StartsWith("Service"))
            {
                _serviceLogView.ClearAllServiceLogs();
                Console.WriteLine("Deleted service logs.");
            }
            else if (strItem.StartsWith("Trace"))
            {
                _locallyStoredTraceView.ClearAllTraceLogs();
                Console.WriteLine("Deleted trace logs.");
            }
            else if (strItem.StartsWith("Dump"))
            {
                // Walks every registered Windows-type device and removes all files under the dump
                // root and then its subfolders; see DeleteWinCeDumpFiles.
                DeleteWinCeDumpFiles();
                Console.WriteLine("Deleted CE dump files.");
            }
            else if (strItem.StartsWith("FWUpdate"))
            {
                // n.a.
            }
        }

        /// <summary>
        /// Runs the whole collection into _tempFolder. Any exception ends the remaining sections,
        /// is written to the console, and is not rethrown, so callers learn of completion only
        /// through DoneCallback.
        /// </summary>
        public void CollectLogs()
        {
            try
            {
                // Forces GetInstrumentInfoResponse to ask the instrument again instead of reusing
                // data from an earlier collection, possibly from a different instrument.
                _cachedInstrumentInfoResponse = null; // clear cached data

                // Removing the folder first ensures the zip contains only files from this run.
                FileHelper.DeleteDirectory(_tempFolder);
                Directory.CreateDirectory(_tempFolder);

                var oldDir = Environment.CurrentDirectory;
                // Every helper below writes to relative paths such as "FirmwareUpdate",
                // "Capabilities", "1-wire", ".\DumpFiles" and ".\TrafficTrace". Those land inside
                // the temp folder only while this current directory is set.
                Environment.CurrentDirectory = _tempFolder;

                #region Prepare log report

                _logReport.ClearLogReport();

                // PadLeft on an empty string produces a rule of 60 '=' characters around the
                // title.
                _logReport.AddToLogReport("".PadLeft(60, '='));
                _logReport.AddToLogReport("INSTRUMENT LOG REPORT");
                _logReport.AddToLogReport("".PadLeft(60, '='));

                _logReport.AddToLogReportHeader("System info");
                _collectTime = DateTime.Now;
                _logReport.AddToLogReport("Current time: " + _collectTime.ToShortDateString() + " " + _collectTime.ToLongTimeString());
                _logReport.AddToLogReport(string.Format("Tool version: [{0}]", GetAppVersion()));

                _logReport.AddToLogReportHeader("Instrument info");
                // Must run before the other sections because it sets _instrumentName and fills the
                // cached instrument info that GetOneWireData reads for its header.
                GetInstrumentInfo();
                GetServiceInfo();
                GetDeviceInfo();
                // The report is saved after each section, so data gathered before a later failure
                // is already on disk.
                _logReport.SaveLogReport();

                _logReport.AddToLogReportHeader("Variable info");
                LogVariableFirmwarePackageInfoV2(_xnpClientModel.XnpClient.SupervisorHandler);
                _logReport.SaveLogReport();
                
                _logReport.AddToLogReportHeader("1-wire data");
                GetOneWireData();
                _logReport.SaveLogReport();

                _logReport.AddToLogReportHeader("Windows CE dump files");
                GetDumpFiles();
                _logReport.SaveLogReport();

                _logReport.AddToLogReportHeader("Traffic trace files");
                GetTrafficTraceFiles();
                _logReport.SaveLogReport();

                _logReport.AddToLogReportHeader("Capabilities");
                GetCapabilities();
                _logReport.SaveLogReport();

                _logReport.AddToLogReportHeader("Service logs");
                // While the service view collects, CancelProgress reaches its Cancel; the field is
                // cleared again once the call returns.
                _cancelCb = _serviceLogView.Cancel;
                _serviceLogView.CollectServiceLogs(_xnpClientModel.XnpClient);
                _cancelCb = null;
                _logReport.SaveLogReport();

                _logReport.AddToLogReportHeader("Trace logs");
                // Same arrangement for the trace view: its Cancel is reachable only while
                // CollectTraceLogs runs.
                _cancelCb = _locallyStoredTraceView.Cancel;
                _locallyStoredTraceView.CollectTraceLogs();
                _cancelCb = null;
                _logReport.SaveLogReport();

                _logReport.AddToLogReportHeader("FW update log");
                // Returns the local relative path of the copied log, or an empty string when
                // reading failed, in which case FetchElnrUpdateLog has already added a note to the
                // report.
                var logFilename = FetchElnrUpdateLog();
                if (!string.IsNullOrEmpty(logFilename))
                {
                    _logReport.AddToLogReport("Log file: " + logFilename);
                }

                _logReport.AddToLogReport("\n*** THE END ***");
                _logReport.SaveLogReport();
                #endregion

                // Restores the caller's working directory so relative paths outside this class
                // resolve as before.
                Environment.CurrentDirectory = oldDir;

                Console.WriteLine("Log collection done!");
            }
            catch (Exception ex)
            {
                Console.WriteLine("Exception caught: " + ex.Message);
            }

            // Runs after the try/catch, so it fires once per call on both the success and the
            // exception path.
            if (DoneCallback != null)
                DoneCallback.Invoke();
        }

        /// <summary>
        /// Writes the instrument identity fields when instrument info is available and remembers
        /// the instrument name for OutputName and ZipIt. The production number is read from the
        /// ProductionData variable whether or not instrument info was found.
        /// </summary>
        private void GetInstrumentInfo()
        {
            var instrumentInfoResponse = GetInstrumentInfoResponse;
            if (instrumentInfoResponse != null)
            {
                _instrumentName = instrumentInfoResponse.InstrumentName;
                _logReport.AddToLogReport("Instrument name", instrumentInfoResponse.InstrumentName);
                _logReport.AddToLogReport("Model name", instrumentInfoResponse.ModelName);
                _logReport.AddToLogReport("Model number", instrumentInfoResponse.ModelNumber.ToString());
                _logReport.AddToLogReport("Serial number", instrumentInfoResponse.SerialNumber.ToString());
                _logReport.AddToLogReport("Firmware version", instrumentInfoResponse.FirmwareVersion);
            }
            var handler = _xnpClientModel.XnpClient.SupervisorHandler;
            // The empty unit means no suffix is appended to the value.
            LogVariableProperty<ProductionData>(handler, "ProductionNumber", "Production number", "");
        }

        /// <summary>
        /// Sends the request with an explicit handle id from the supervisor handler and hands back
        /// the NextServiceDate field of the response.
        /// </summary>
        private TSyncTime GetNextServiceDate()
        {
            var h = _xnpClientModel.XnpClient.SupervisorHandler;
            GetNextServiceDate_Response response;
            h.SendRequest<GetNextServiceDate_Response>(h.GetNextHandleId(), new GetNextServiceDate_Request(), out response);
            return response.NextServiceDate;
        }

        /// <summary>
        /// Sends a fresh capabilities request and scans each detected group, returning true at the
        /// first capability of the given type; the id is not compared. It returns false when
        /// nothing matches.
        /// </summary>
        private bool GetCapabillity( CapabilityType checkType)
        {
            var h = _xnpClientModel.XnpClient.SupervisorHandler;
            GetCapabilitiesV2_Response response;
            var request = new GetCapabilitiesV2_Request();
            h.SendRequest<GetCapabilitiesV2_Response>(request, out response);
            Console.WriteLine("Reported HW capabilities:");
            foreach (var t in response.DetectedCapabilities)
                foreach (var capability in t.Capabilities)
                {
                    if (capability.Type == checkType)
                        return true;
                }
            return false;
        }

        /// <summary>
        /// Logs the runtime counters, the service period and each performed service. It asks for
        /// the next service date only when the maintenance-service functional capability is
        /// reported.
        /// </summary>
        private void GetServiceInfo()
        {
            _logReport.AddToLogReportHeader("Service information");
            var h = _xnpClientModel.XnpClient.SupervisorHandler;
            LogVariableProperty<SystemTimeCounters>(h, "SystemUptime", "Total runtime", "min");
            LogVariableProperty<SystemTimeCounters>(h, "LastServiceUptime", "Since last service", "min");
            LogVariableProperty<MaintenanceServiceData>(h, "ServicePeriod", "Service period", "min");
            // Each performed service becomes its own "Service date" line.
            LogPerformedServices(h, "Service date");

            // Uses the two-argument GetCapability, which needs both the type and the id to match
            // and returns false if the capabilities request itself fails.
            if (GetCapability(CapabilityType.Functional, CapabilityId.FuncMaintenanceService))
            {
                var serviceTime = GetNextServiceDate();
                if (serviceTime != null)
                {
                    // Only the date part of the converted UTC time is logged; the time of day is
                    // dropped.
                    var nextUTCTime = SyncTimeToUtcDateTime(serviceTime);
                    var serviceDateInfo = nextUTCTime.ToShortDateString();
                    _logReport.AddToLogReport("Next service date", serviceDateInfo);
                }
            }
        }

        /// <summary>
        /// Lists the firmware version of every device the supervisor reports, one aligned line
        /// each. When the request fails, the section, including its header, is left out of the
        /// report.
        /// </summary>
        private void GetDeviceInfo()
        {
            GetDeviceFirmwareVersions_Response response;
            var reqInfo = SupervisorCommands.GetDeviceFirmwareVersions(_xnpClientModel, _logModel, out response);

            if (reqInfo.IsOk)
            {
              
                _logReport.AddToLogReportHeader("Device firmware versions");
                foreach (var deviceFirmwareVersion in response.DeviceFirmwareVersions)
                {
                    var wrapper = new Brimeto.Xnp.Common.UserControls.FirmwareVersionUserControl.DeviceFirmwareVersionWrapper(
                        deviceFirmwareVersion);
                    // The fields are padded into columns. Name "Receiver", type 7, serial 42 gives
                    // "Receiver     [  7]  DSN:42      FW ver=" followed by the version: the name
                    // is left-aligned in 12 characters, the type right-aligned in 3, and the
                    // serial left-aligned in 6.
                    _logReport.AddToLogReport(string.Format("{0,-12} [{1,3}]  DSN:{2,-6}  FW ver={3}", wrapper.DeviceName,
                                                            wrapper.DeviceType, wrapper.SerialNumber, wrapper.FirmwareVersion));
                }
            }
        }

        /// <summary>
        /// A null or empty filename skips the zip but still deletes the temp folder, so the
        /// collected data is gone either way. Call this after CollectLogs so _instrumentName is
        /// known.
        /// </summary>
        public void ZipIt(string fullFilename, bool protect)
        {
            if (!string.IsNullOrEmpty(fullFilename))
            {
                // With protect set, the instrument name from the last collection becomes the
                // password; otherwise null is passed.
                var password = protect ? _instrumentName : null;
                ZipHelper.CreateZipAndAddFolder(fullFilename, _tempFolder, password);
                _logModel.LogString = new LogMessage(string.Format("Added new log zip '{0}'", fullFilename), LogFormat.Common);
            }

            // Delete the directory.
            FileHelper.DeleteDirectory(_tempFolder);
        }

        /// <summary>
        /// Copies the firmware update log from the supervisor into FirmwareUpdate under the current
        /// directory, which is the temp folder during CollectLogs. It returns that relative path,
        /// or an empty string after logging the failure and adding a note to the report.
        /// </summary>
        public string FetchElnrUpdateLog()
        {
            BinaryWriter myBinaryWriter = null;
            // Chunk size per read request; the loop below keeps reading while full chunks come
            // back.
            TU32 dataSizeToRead = 60000;

            try
            {
                if (!Directory.Exists("FirmwareUpdate"))
                {
                    Directory.CreateDirectory("FirmwareUpdate");
                }

                var fileName = Path.Combine("FirmwareUpdate", ElnrUpdateLogFileNameOnTarget);
                // FileMode.Create truncates any copy left from an earlier run, so a failed read
                // leaves at most the bytes received in this call.
                var fileStream = File.Open(fileName, FileMode.Create, FileAccess.Write);
                myBinaryWriter = new BinaryWriter(fileStream);

                // Read bytes from device supervisor
                TU32 count;
                TU32 totalCount = 0;
                do
                {
                    // The last argument is the offset into the remote file. It advances by each
                    // reply's count, so consecutive requests read consecutive chunks.
                    ReadFile_Request request = new ReadFile_Request(dataSizeToRead, FileArea.None, ElnrUpdateLogFileNameOnTarget, totalCount);
                    ReadFile_Response response;
                    IRequestInfo requestInfo = _xnpClientModel.XnpClient.SupervisorHandler.SendRequest<ReadFile_Response>(request, out response);
                    if (requestInfo.IsOk)
                    {
                        Console.WriteLine("ReadFileFromDevice: - FileRead_Response: " + requestInfo.Dump());
                        myBinaryWriter.Write(response.Buffer.Data);
                        count = response.Count;
                        // A 150000-byte file is read as 60000, 60000 and 30000 bytes; the third
                        // reply is short, so the loop ends with totalCount at 150000.
                        totalCount += count;
                    }
                    else
                    {
                        // Any failed chunk aborts the transfer through the catch below, which
                        // turns it into the empty-string result.
                        throw new Exception("ReadFileFromDevice: FileRead_Request failed " + requestInfo.Dump());
                    }
                } while (count == dataSizeToRead);

                Console.WriteLine("ReadFileFromDevice: total number of bytes read = " + totalCount + ", File name = " + FileArea.None + "\\" +ElnrUpdateLogFileNameOnTarget + "\n");

                // The finally block still closes the writer before this value reaches the caller.
                return fileName;
            }
            catch (Exception ex)
            {
                Console.WriteLine("Caught exception: " + ex.Message + "\n");
                _logReport.AddToLogReport(string.Format("(No FW log file loaded.)"));
            }
            finally
            {
                if (myBinaryWriter != null)
                    myBinaryWriter.Close();
            }

            return "";
        }

        /// <summary>
        /// Removes the update log from the supervisor's file area and, unlike the other delete
        /// helpers, throws when the request fails instead of returning false.
        /// </summary>
        public void DeleteFwUpdateLog()
        {
            DeleteFile_Request request = new DeleteFile_Request(FileArea.None, ElnrUpdateLogFileNameOnTarget);
            DeleteFile_Response response;
            IRequestInfo requestInfo = _xnpClientModel.XnpClient.SupervisorHandler.SendRequest<DeleteFile_Response>(request, out response);
            if (requestInfo.IsOk)
            {
                Console.WriteLine("DeleteFileFromDevice: - FileRead_Response: " + requestInfo.Dump());
            }
            else
            {
                throw new Exception("DeleteFileFromDevice: FileRead_Request failed " + requestInfo.Dump());
            }
            Console.WriteLine("DeleteFileFromDevice: Deleted file " + FileArea.None + "\\" + ElnrUpdateLogFileNameOnTarget + "\n");
        }

        /// <summary>
        /// Sends a fresh capabilities request on every call. It returns true only when the request
        /// succeeds and some detected capability has both the given type and the given id, which is
        /// compared as a ushort. A failed request gives false.
        /// </summary>
        public bool GetCapability(CapabilityType findType, CapabilityId findId)
        {
            GetCapabilitiesV2_Request request = new GetCapabilitiesV2_Request();
            GetCapabilitiesV2_Response response;
            var requestInfo = _xnpClientModel.XnpClient.SupervisorHandler.SendRequest(request, out response);
            if (requestInfo.Status == RequestStatus.Ok)
            {
                foreach (var t in response.DetectedCapabilities)
                    foreach (var capability in t.Capabilities)
                    {
                        if ((capability.Type == findType) && (capability.Id) == (ushort)findId)
                            return true;
                    }
            }
            return false;
        }


        /// <summary>
        /// Writes Capabilities\Capabilities.txt in the current directory with one line per detected
        /// capability. Only the report gets a line naming the file and the supervisor state it was
        /// read in. The file is recreated on every call.
        /// </summary>
        public void GetCapabilities()
        {
            if (!Directory.Exists("Capabilities"))
            {
                Directory.CreateDirectory("Capabilities");
            }


            var capSavePath = Path.Combine("Capabilities", "Capabilities.txt");
            using (StreamWriter file = new StreamWriter(capSavePath, false))
            {
                StateId stateId;
                _xnpClientModel.XnpClient.SupervisorHandler.GetState(out stateId);
                string msg = string.Format("Capabilities saved in file [State: {0}]: {1}", stateId, "Capabilities.txt");
                _logReport.AddToLogReport(msg);

                // The capabilities are read in whatever state the supervisor is in now; this note
                // warns readers of the file that run-state results can differ.
                file.WriteLine("[Note: Capabilities reported here are read in service state, and may not be the same in run state!]");
                string capabilities;
                // The boolean result is written to the file; the text returned in the out
                // parameter is not.
                bool mainCapability = _xnpClientModel.XnpClient.SupervisorHandler.CheckMainOperationalSummary(out capabilities);
                string msgMainCaps = "Main operational capability: " + mainCapability;
                file.WriteLine(msgMainCaps);

                string strCapabilities = "";
                string strCapabilitiesNotActual = "";
                GetCapabilitiesV2_Request request = new GetCapabilitiesV2_Request();
                GetCapabilitiesV2_Response response;
                var requestInfo = _xnpClientModel.XnpClient.SupervisorHandler.SendRequest(request, out response);
                // If the request fails, the file keeps only the note and the main-capability line.
                if (requestInfo.Status == RequestStatus.Ok)
                {
                    foreach (var t in response.DetectedCapabilities)
                        foreach (var capability in t.Capabilities)
                        {
                            // Hide unknown capabilities
                            if (capability.Id != 7016)
                            {
                                string isActualStr = "[Detected]";
                                // A capability reported as NotOk keeps the "[Detected]" marker and
                                // is not checked against the actual list.
                                if (capability.Valid == CapabilityStatus.NotOk)
                                {
                                    strCapabilities += string.Format("\n\t{0}:{1} reported by {2} [{3}:{4}] [NOT OK] Description: <{5}>",
                                        capability.Name, capability.Id,
                                       string.IsNullOrEmpty(DeviceSetupHelper.GetDeviceName(capability.Reporter.Type)) ? "Unknown" : DeviceSetupHelper.GetDeviceName(capability.Reporter.Type),
                                        capability.Reporter.Type, capability.Reporter.Serial,
                                        string.IsNullOrEmpty(DeviceSetupHelper.GetCapabilityDescriptor(capability.Id).Description)
                                        ? "No description" : DeviceSetupHelper.GetCapabilityDescriptor(capability.Id).Description);
                                }
                                else
                                {
                                    // Check if actual capability
                                    bool actual = false;
                                    // A capability counts as actual only if some entry in
                                    // ActualCapabilities has the same Id; type and reporter are
                                    // not compared.
                                    foreach (var actCap in response.ActualCapabilities)
                                    {
                                        if (capability.Id == actCap.Id)
                                        {
                                            actual = true;
                                            break;
                                        }
                                    }
                                    if (!actual)
                                    {
                                        //Not actual capability
                                        strCapabilitiesNotActual += string.Format("\n\t{0}:{1} reported by {2} [{3}:{4}] [NOT ACTUAL] Description: <{5}>",
                                           capability.Name, capability.Id,
                                           string.IsNullOrEmpty(DeviceSetupHelper.GetDeviceName(capability.Reporter.Type)) ? "Unknown" : DeviceSetupHelper.GetDeviceName(capability.Reporter.Type),
                                           capability.Reporter.Type, capability.Reporter.Serial,
                                           string.IsNullOrEmpty(DeviceSetupHelper.GetCapabilityDescriptor(capability.Id).Description)
                                           ? "No description" : DeviceSetupHelper.GetCapabilityDescriptor(capability.Id).Description);
                                    }

                                    isActualStr = actual ? "[ACTUAL]" : "[NOT ACTUAL]";
                                }

                                // Fixed-width columns: the id right-aligned in 4, the type in 10,
                                // the status in 6 and the marker in 12, then the name. For
                                // example, id 12 is printed as "  12".
                                string capabilityDump = string.Format("{0,4} {1,10} {2,6} {3,12} {4}",
                                                                   capability.Id, capability.Type, capability.Valid, isActualStr, capability.Name);


                                if (capability.Valid != CapabilityStatus.Ok)
                                {
                                    msg = "- " + capabilityDump;
                                }
                                else if (isActualStr.Contains("NOT ACTUAL"))
                                {
                                    msg = "- " + capabilityDump;
                                }
                                else
                                {
                                    msg = "- " + capabilityDump;
                                }
                                file.WriteLine(msg);
                            }
                        }
                }
            }
        }
        /// <summary>
        /// Asks a single device, rather than the supervisor, for its capability list through the
        /// internal request type and returns the array through capList.
        /// </summary>
        static void GetCapabilitiesFromDevice(IXnpDeviceHandler xnpDeviceHandler, out CapabilityV2[] capList)
        {

            Brimeto.Core.XnpInternal.GetCapabilitiesV2_Response response;
            {

                Brimeto.Core.XnpInternal.GetCapabilitiesV2_Request request = new Brimeto.Core.XnpInternal.GetCapabilitiesV2_Request();
                xnpDeviceHandler.SendRequest(request, out response);
            }
            capList = response.CapabilityArray;
        }

        #region CE dump
        /// <summary>
        /// Copies every dump file from each registered device of a type in _windowsDeviceTypes into
        /// .\DumpFiles\&lt;name&gt;_&lt;serial&gt;, reports each one, and reports the total. If the
        /// device list cannot be read, it stops after a console message, and the report gets no
        /// line for this section.
        /// </summary>
        internal void GetDumpFiles()
        {
            GetDeviceInfo_Response response;
            var reqInfo = _xnpClientModel.XnpClient.SupervisorHandler.GetDeviceInfo(out response); 
            if (!reqInfo.IsOk)
            {
                Console.WriteLine("Error: Failed to get device info.");
                return;
            }

            int dumpFileCount = 0;
            Dictionary<string, IXnpDeviceHandler> dumpFolders = new Dictionary<string, IXnpDeviceHandler>();
            foreach (var device in response.Devices)
            {
                // Registration is tried for every device, but only Windows-type devices that gave
                // a handler are searched. Devices that cannot be registered are skipped.
                var xnpDeviceHandler = TryRegisterClient(_xnpClientModel.XnpClient, (byte)device.DeviceType, (uint)device.SerialNumber);
                if (xnpDeviceHandler != null)
                {
                    if(_windowsDeviceTypes.Contains(device.DeviceType))
                        dumpFolders.Add(device.Name + "_" + device.SerialNumber, xnpDeviceHandler);
                }
            }

            List<string> dupFileList = new List<string>();
            foreach (KeyValuePair<string, IXnpDeviceHandler> entry in dumpFolders)
            {
                var deviceHandler = entry.Value;
                // The list starts with the root itself, so files directly in the dump root are
                // included along with every nested folder.
                var folders = GetAllFoldersOnTarget(deviceHandler, FileArea.None, TargetCoreDumpDir);
                foreach (var subfolder in folders)
                {
                    ListFiles_Response listFilesResponse;
                    reqInfo = deviceHandler.SendRequest(
                        deviceHandler.GetNextHandleId(), new ListFiles_Request(FileArea.None, subfolder),
                        out listFilesResponse);
                    if (reqInfo.IsOk)
                    {
                        foreach (string file in listFilesResponse.Files)
                        {
                            string dumpFileLine = Path.Combine(subfolder, file);
                            // The check uses only the relative path on the target. A path already
                            // taken from an earlier device is skipped on later devices even though
                            // it is a different file.
                            if (dupFileList.Contains(dumpFileLine))
                            {
                                Console.WriteLine("Duplicate file, ignoring " + dumpFileLine);
                            }
                            else
                            {
                                _logReport.AddToLogReport(string.Format("Dump file for [{0}]: {1}", deviceHandler.Name, dumpFileLine));
                                Console.WriteLine("Dump file: " + dumpFileLine);
                                dupFileList.Add(dumpFileLine);

                                var copyToFolder = Path.Combine(@".\DumpFiles", entry.Key);
                                if (!Directory.Exists(copyToFolder))
                                {
                                    Directory.CreateDirectory(copyToFolder);
                                }
                                // Only the file name is kept, so files from different subfolders
                                // of one device end up side by side in the same local folder.
                                var copyToFile = Path.Combine(copyToFolder, file);
                                if(!CopyFileFromTarget(deviceHandler, FileArea.None, dumpFileLine, copyToFile))
                                {
                                    Console.WriteLine("Failed to copy dump file {0} from target.", dumpFileLine);
                                }

                                // Counted once the file is listed and new, whether or not the copy
                                // succeeded.
                                dumpFileCount++;
                            }
                        }
                    }
                }  
            }

            if (dumpFileCount > 0)
            {
                _logReport.AddToLogReport(string.Format("Found {0} dump file(s) on target.", dumpFileCount));
                Console.WriteLine("Info: Found {0} dump file(s) on target.", dumpFileCount);
            }
            else
            {
                _logReport.AddToLogReport("No dump files found!");
                Console.WriteLine("No dump files found!");
            }
        }

        /// <summary>
        /// Uses the same discovery as GetDumpFiles. For each Windows-type device it deletes every
        /// file in the dump tree and then removes the subfolders, leaving the root folder in place.
        /// </summary>
        public void DeleteWinCeDumpFiles()
        {
            GetDeviceInfo_Response response;
            var reqInfo = _xnpClientModel.XnpClient.SupervisorHandler.GetDeviceInfo(out response);
            if (!reqInfo.IsOk)
            {
                Console.WriteLine("Error: Failed to get device info.");
                return;
            }

            Dictionary<string, IXnpDeviceHandler> dumpFolders = new Dictionary<string, IXnpDeviceHandler>();
            foreach (var device in response.Devices)
            {
                var xnpDeviceHandler = TryRegisterClient(_xnpClientModel.XnpClient, (byte)device.DeviceType, (uint)device.SerialNumber);
                if (xnpDeviceHandler != null)
                {
                    if (_windowsDeviceTypes.Contains(device.DeviceType))
                        dumpFolders.Add(device.Name + "_" + device.SerialNumber, xnpDeviceHandler);
                }
            }

            foreach (KeyValuePair<string, IXnpDeviceHandler> entry in dumpFolders)
            {
                var deviceHandler = entry.Value;
                var List = GetAllFoldersOnTarget(deviceHandler, FileArea.None, TargetCoreDumpDir);
                foreach (var subfolder in List)
                {
                    ListFiles_Response listFilesResponse;
                    reqInfo = deviceHandler.SendRequest(deviceHandler.GetNextHandleId(), new ListFiles_Request(FileArea.None, subfolder), out listFilesResponse);
                    if (reqInfo.IsOk)
                    {
                        foreach (string file in listFilesResponse.Files)
                        {
                            string deleteFile = Path.Combine(subfolder, file);
                            // Files go first because the folder removal that follows works on
                            // folders after their files have been deleted here.
                            if (!DeleteFileFromTarget(deviceHandler, FileArea.None, deleteFile))
                            {
                                Console.WriteLine("Failed to delete file {0} from target.", deleteFile);
                            }
                        }
                    }
                }
                // Runs after all file deletions for this device and removes subfolders deepest
                // first while keeping TargetCoreDumpDir itself.
                if (!DeleteAllSubFoldersOnTarget(deviceHandler, FileArea.None, TargetCoreDumpDir))
                {
                    Console.WriteLine("Failed to delete dump directories on target.");
                }
            }
        }
        #endregion

        #region Traffic trace
        /// <summary>
        /// Lists the root of the supervisor's Trace area and copies each file whose name ends in
        /// "TrafficLog.trace" into .\TrafficTrace. It returns without a report line if the listing
        /// fails.
        /// </summary>
        internal void GetTrafficTraceFiles()
        {
            List<string> dupFileList = new List<string>();

            var instrumentHandler = _xnpClientModel.XnpClient.SupervisorHandler;
            ListFiles_Response response;
            var requestInfo = instrumentHandler.SendRequest(instrumentHandler.GetNextHandleId(),
                new ListFiles_Request(FileArea.Trace, ""),
                out response);

            if (!requestInfo.IsOk)
                return;

            int fileCount = 0;
            foreach (string file in response.Files)
            {
                if(file.ToString().EndsWith("TrafficLog.trace"))
                {
                    // Combining with an empty first part returns the name unchanged, so the source
                    // path is the file name relative to the Trace area.
                    string slocalPath = Path.Combine("", file);
                    Console.WriteLine("Traffic trace file: " + slocalPath);
                    dupFileList.Add(slocalPath);

                    if (!Directory.Exists(@".\" + "TrafficTrace"))
                    {
                        Directory.CreateDirectory(@".\" + "TrafficTrace");
                    }

                    var destFile = Path.Combine(@".\TrafficTrace", file);
                    // The source is read from FileArea.Trace. A failed copy is only written to the
                    // console and still counts toward fileCount.
                    if (!CopyFileFromTarget(instrumentHandler, FileArea.Trace, slocalPath, destFile))
                    {
                        Console.WriteLine("Failed to copy dump file {0} from target.", slocalPath);
                    }

                    fileCount++;
                }
            }

            if (fileCount > 0)
            {
                _logReport.AddToLogReport(string.Format("Found {0} traffic trace file(s) on target.", fileCount));
                Console.WriteLine("Info: Found {0} traffic trace file(s) on target.", fileCount);
            }
            else
            {
                _logReport.AddToLogReport("No dump files found!");
                Console.WriteLine("No dump files found!");
            }
            
        }
        #endregion


        /// <summary>
        /// Writes all known 1-wire device data as a tab-separated table to 1-wire\OneWireData.txt.
        /// The folder is created even when no data can be read.
        /// </summary>
        private void GetOneWireData()
        {
            if (!Directory.Exists("1-wire"))
            {
                Directory.CreateDirectory("1-wire");
            }
            var fullFilename = Path.Combine("1-wire", "OneWireData.txt");


            List<OneWireDataWrapper> allOneWireData = new List<OneWireDataWrapper>();

            ReadOneWireCache_Response cacheResponse;
            var readCacheRequestInfo = SupervisorCommands.ReadOneWireCache(_xnpClientModel, _logModel, out cacheResponse);

            if (readCacheRequestInfo.IsOk)
            {
                foreach (var ow in cacheResponse.CacheData)
                {
                    // The fourth argument is true when the device's address is not listed among
                    // MissingDevices.
                    allOneWireData.Add(new OneWireDataWrapper(
                        ow.Data,
                        ow.Address,
                        ow.Position,
                        !(cacheResponse.MissingDevices.Contains(ow.Address))));
                }
            }
            else if (readCacheRequestInfo.ErrorInfo.ErrorCode == (TU8)7) // wrong state
            {
                ReadAllOwire_Response readResp;
                readCacheRequestInfo = SupervisorCommands.ReadAllOwire(_xnpClientModel, _logModel, out readResp);

                if (readCacheRequestInfo.IsOk)
                {
                    foreach (var ow in readResp.OWires)
                    {
                        // This path has no position information, so UInt32.MaxValue marks it and
                        // the flag is fixed to false.
                        allOneWireData.Add(new OneWireDataWrapper(
                            ow.Data,
                            ow.Address,
                            UInt32.MaxValue, /* Position is Not known when in Run mode */
                            false /*isReadFromCache*/));
                    }
                }
            }

            // True if either the cache read or the direct read succeeded; otherwise no file and no
            // report line are produced.
            if (readCacheRequestInfo.IsOk)
            {
                var datetime    = DateTime.Now;
                using (var file = new StreamWriter(fullFilename, false))
                {
                    var	header	= "OneWire data for ";
                    if (!string.IsNullOrEmpty(GetInstrumentInfoResponse.InstrumentName))
                    {
                        header += GetInstrumentInfoResponse.InstrumentName;
                    }
                    if (!string.IsNullOrEmpty(GetInstrumentInfoResponse.SerialNumber.ToString()))
                    {
                        // The serial is formatted as an unsigned number of ten digits with leading
                        // zeros, so 12345 becomes "0000012345".
                        header += " Serial No: " + ((uint)GetInstrumentInfoResponse.SerialNumber).ToString("D010");
                    }
                    if (!string.IsNullOrEmpty(GetInstrumentInfoResponse.FirmwareVersion))
                    {
                        header += " Firmware Version: " + GetInstrumentInfoResponse.FirmwareVersion;
                    }
                    header	+= string.Format(" Date: {0} Time: {1}", datetime.ToShortDateString(), datetime.ToLongTimeString());
                    file.WriteLine(header);

                    if (allOneWireData.Count > 0)
                    {
                        // Column names come from the first row only, so every row is expected to
                        // expose its ExportData keys in the same order.
                        var keysCount   = allOneWireData.First().ExportData.Keys.Count;

                        #region Print list of data column names
                        var colhdrLine  = string.Empty;
                        for (int i = 0; i < keysCount; i++)
                        {
                            var colhdr  = allOneWireData.First().ExportData.Keys.ToArray()[i];
                            colhdrLine += colhdr + "\t";
                        }
                        // TrimEnd removes the separator left after the last column, so a row with
                        // keys A and B is written as "A\tB".
                        colhdrLine      = colhdrLine.TrimEnd("\t".ToCharArray());
                        file.WriteLine(colhdrLine);
                        #endregion

                        #region Print the actual data in table layout/fashion
                        foreach (var dataRow in allOneWireData)
                        {
                            var rowvals = dataRow.ExportData.Values.ToArray().Cast<object>().ToArray();
                            string vals = string.Empty;
                            foreach (var oneval in rowvals)
                            {
                                vals    = vals + oneval + "\t";
                            }
                            vals        = vals.TrimEnd("\t".ToCharArray());
                            file.WriteLine(vals);
                        }
                        #endregion
                    }
                    else
                    {
                        // With no rows, the file keeps only the header line. The using block still
                        // closes it, but the "Saved" report line after it is not written.
                        return;
                    }
                }
                _logReport.AddToLogReport(string.Format(@"Saved 1-wire data in '{0}'.", fullFilename));
            }
        }


        #region Cloned/adapted methods from XnpLogViewAdapter

        /// <summary>
        /// For type 255 the supervisor handler is returned as is and no registration takes place.
        /// Any other type is registered through the supervisor with the given serial. Callers treat
        /// a null result as a device they cannot reach.
        /// </summary>
        public static IXnpDeviceHandler TryRegisterClient(IXnpClientBase xnpClient, byte deviceType, uint deviceSerial)
        {
            IXnpDeviceHandler deviceHandler = null;
            if (deviceType == 255)
            {
                return xnpClient.SupervisorHandler;
            }
            else
            {
                var requestInfo = xnpClient.SupervisorHandler.RegisterClientToDevice(deviceType, 0, deviceSerial, out deviceHandler);

                if (requestInfo.Status == RequestStatus.Ok)
                {
                    Console.WriteLine(string.Format("Registered client to device <{0}:{1} [{2}]>.", deviceHandler.ActorType, deviceHandler.SerialNumber, deviceHandler.Name));
                }
            }
            return deviceHandler;
        }


        /// <summary>
        /// Returns the root followed by all nested folders in depth-first pre-order. For a root
        /// containing A, which contains B, the result is root, root\A, root\A\B. If a listing
        /// fails, that branch contributes only its own path, and the failure is written to the
        /// console.
        /// </summary>
        public static IEnumerable<string> GetAllFoldersOnTarget(IXnpDeviceHandler deviceHandler, FileArea fileArea, string rootFolder)
        {
            List<string> ret = new List<string>();
            ret.Add(rootFolder);

            ListFolders_Response response;
            var requestInfo = deviceHandler.SendRequest(deviceHandler.GetNextHandleId(), new ListFolders_Request(fileArea, rootFolder), out response);
            if (requestInfo.Status != RequestStatus.Ok)
            {
                Console.WriteLine(string.Format("List folders failed for device [{0}]!", deviceHandler.Name));
                return ret;
            }

            foreach (var subFolder in response.Folders)
            {
                ret.AddRange(GetAllFoldersOnTarget(deviceHandler, fileArea, Path.Combine(rootFolder, subFolder)));
            }

            return ret;
        }


        /// <summary>
        /// Copies one file from a device to a local path in 60000-byte chunks, with offsets
        /// advanced by each reply's count. It returns true only when the loop finishes; any failure
        /// is logged and gives false, possibly leaving a partly written destination file.
        /// </summary>
        public static bool CopyFileFromTarget(IXnpDeviceHandler deviceHandler, FileArea sourceFileArea, string sourceFile, string destFile)
        {
            bool rxOK = false;
            BinaryWriter myBinaryWriter = null;

            TU32 dataSizeToRead = 60000;
            try
            {
                // FileMode.Create replaces any existing local file of the same name.
                var fileStream = File.Open(destFile, FileMode.Create, FileAccess.Write);
                myBinaryWriter = new BinaryWriter(fileStream);

                // Read bytes from device supervisor
                TU32 count;
                TU32 totalCount = 0;
                do
                {
                    ReadFile_Request request = new ReadFile_Request(dataSizeToRead, sourceFileArea, sourceFile, totalCount);
                    ReadFile_Response response;
                    IRequestInfo requestInfo = deviceHandler.SendRequest<ReadFile_Response>(request, out response);
                    if (requestInfo.IsOk)
                    {
                        Console.WriteLine("ReadFileFromDevice: - FileRead_Response: " + requestInfo.Dump());
                        myBinaryWriter.Write(response.Buffer.Data);
                        count = response.Count;
                        totalCount += count;
                    }
                    else
                    {
                        throw new Exception("ReadFileFromDevice: FileRead_Request failed " + requestInfo.Dump());
                    }
                } while (count == dataSizeToRead);

                Console.WriteLine("ReadFileFromDevice: total number of bytes read = " + totalCount + ", Device name = " + deviceHandler.Name + ", File area = " + sourceFileArea + ", File name = " + sourceFile);
                rxOK = true;
            }
            catch (Exception ex)
            {
                Console.WriteLine("Caught exception: " + ex.Message);
            }
            finally
            {
                // Closing the writer also closes the underlying stream, on both the success and
                // the exception path.
                if (myBinaryWriter != null)
                    myBinaryWriter.Close();
            }

            return rxOK;
        }

        /// <summary>
        /// Sends one delete request and turns the status into a bool, logging either outcome with
        /// the file name; it never throws for a failed status.
        /// </summary>
        public static bool DeleteFileFromTarget(IXnpDeviceHandler deviceHandler, FileArea fileArea, String file)
        {
            DeleteFile_Request request = new DeleteFile_Request(fileArea, file);
            DeleteFile_Response response;
            IRequestInfo requestInfo = deviceHandler.SendRequest<DeleteFile_Response>(request, out response);
            if (requestInfo.Status != RequestStatus.Ok)
            {
                Console.WriteLine(string.Format("DeleteFileFromDevice: Delete {0} failed, {1}", file, requestInfo.Dump()));
                return false;
            }
            else
            {
                Console.WriteLine(string.Format("DeleteFileFromDevice: Deleted {0} from device {1}", file, deviceHandler.Name));
                return true;
            }
        }

        /// <summary>
        /// Entry point that starts at recursion level 0, which marks rootFolder as the one folder
        /// that is kept.
        /// </summary>
        public static bool DeleteAllSubFoldersOnTarget(IXnpDeviceHandler deviceHandler, FileArea fileArea, string rootFolder)
        {
            return DeleteAllSubFoldersOnTarget(deviceHandler, fileArea, rootFolder, 0);
        }

        /// <summary>
        /// Recurses into every subfolder before deleting anything, so the deepest folders go first.
        /// A failed listing returns false without deleting that folder or anything below it.
        /// </summary>
        private static bool DeleteAllSubFoldersOnTarget(IXnpDeviceHandler deviceHandler, FileArea fileArea, string rootFolder, int recurseLevel)
        {
            bool rxOK = true;

            ListFolders_Response response;
            var requestInfo = deviceHandler.SendRequest(deviceHandler.GetNextHandleId(), new ListFolders_Request(FileArea.None, rootFolder), out response);
            if (requestInfo.Status != RequestStatus.Ok)
            {
                return false;
            }

            foreach (var subFolder in response.Folders)
            {
                rxOK = DeleteAllSubFoldersOnTarget(deviceHandler, fileArea, Path.Combine(rootFolder, subFolder), recurseLevel + 1);
            }

            // The root folder itself is kept
            if (rxOK && (recurseLevel != 0))
            {
                rxOK = DeleteFolderFromTarget(deviceHandler, fileArea, rootFolder);
            }

            return rxOK;
        }

        /// <summary>
        /// Sends a single folder delete and turns the status into a bool, logging either outcome.
        /// </summary>
        private static bool DeleteFolderFromTarget(IXnpDeviceHandler deviceHandler, FileArea fileArea, String folder)
        {
            DeleteFolder_Request request = new DeleteFolder_Request(fileArea, folder);
            DeleteFolder_Response response;
            IRequestInfo requestInfo = deviceHandler.SendRequest<DeleteFolder_Response>(request, out response);
            if (requestInfo.Status != RequestStatus.Ok)
            {
                Console.WriteLine(string.Format("DeleteFolderFromDevice: Delete {0} failed, {1}", folder, requestInfo.Dump()));
                return false;

            }
            else
            {
                Console.WriteLine(string.Format("DeleteFolderFromDevice: Deleted {0} from device {1}", folder, deviceHandler.Name));
                return true;
            }
        }

        #endregion

        #region Clones from ServiceMonitorLogViewAdapter
        /// <summary>
        /// Get variable as <typeparamref name="T"/>
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="deviceHandler"></param>
        /// <returns></returns>
        public T ReadVariable<T>(IXnpDeviceHandler deviceHandler) where T : VariableType, new()
        {
            // A new handler is created on every call; only the variable id taken from a fresh T
            // instance is needed to address the value.
            VariableHandler varHandler = new VariableHandler();
            T result = new T();
            VariableType variable = result;
            // The new instance is passed in as the base type so the handler can fill it. On
            // success that same instance is returned, otherwise null.
            IRequestInfo ret = varHandler.PVarGet(deviceHandler, result.Variable_Id, ref variable);
            if (ret.IsOk)
            {
                return result;
            }
            return null;
        }

        /// <summary>
        /// Get property of variable instance. Displays datetime is specified in UTC.
        /// </summary>
        /// <typeparam name="TVariable"></typeparam>
        /// <param name="deviceHandler"></param>
        /// <param name="propertyName"></param>
        /// <param name="displayName"></param>
        /// <param name="unit"></param>
        public void LogVariableProperty<TVariable>(IXnpDeviceHandler deviceHandler, string propertyName, string displayName, string unit)
            where TVariable : VariableType, new()
        {
            // A failed read logs nothing at all, so the report simply lacks this line.
            var variable = ReadVariable<TVariable>(deviceHandler);

            if (variable != null)
            {
                // The unit is appended after a space only when given. Property value 1234 with
                // unit "min" is logged as "1234 min".
                var postfix = !string.IsNullOrEmpty(unit) ? " " + unit : "";
                _logReport.AddToLogReport(displayName, GetProperty(variable, propertyName) + postfix);
            }
        }
        public void LogPerformedServices(IXnpDeviceHandler deviceHandler, string displayName)
        {
            var variable = ReadVariable<MaintenanceServiceData>(deviceHandler);

            if (variable != null)
            {
                // Every performed service timestamp becomes its own report line under the same
                // display name, converted from instrument time to UTC.
                foreach (var syncTime in variable.PerformedServices)
                {
                    var utc = SyncTimeToUtcDateTime(syncTime);
                    var strUTC = utc.ToShortDateString() + " " + utc.ToLongTimeString();
                    _logReport.AddToLogReport(displayName, strUTC);
                }
            }
            else
            {
                _logReport.AddToLogReport("Failed to get firmware package info from variable.)");
            }
        }
        /// <summary>
        /// Builds one multi-line block from the FirmwarePackageInfoV2 variable, with load times,
        /// current and previous versions and builds, and the Valid flag, and adds it to the report
        /// as a single entry.
        /// </summary>
        public void LogVariableFirmwarePackageInfoV2(IXnpDeviceHandler deviceHandler)
        {
            var variable = ReadVariable<FirmwarePackageInfoV2>(deviceHandler);

            if (variable != null)
            {
                var str = new StringBuilder();
                str.Append("FirmwarePackageInfoV2");
                str.Append("\n[");
                var utc = SyncTimeToUtcDateTime(variable.LoadStarted);
                str.Append("\n  LoadStarted:     " + utc.ToShortDateString() + " " + utc.ToLongTimeString());
                var utc2 = SyncTimeToUtcDateTime(variable.LoadStarted);
                str.Append("\n  LoadCompleted:   " + utc2.ToShortDateString() + " " + utc2.ToLongTimeString());
                // Versions print the tag directly followed by Major.Minor.Revision with no
                // separator after the tag; builds below use four numbers,
                // Major.Minor.Build.Revision.
                var currentVersion = string.Format("{0}{1}.{2}.{3}", variable.CurrentVersion.Tag, variable.CurrentVersion.Major, variable.CurrentVersion.Minor, variable.CurrentVersion.Revision);
                str.Append("\n  CurrentVersion:  " + currentVersion);
                var currentBuild = string.Format("{0}.{1}.{2}.{3}", variable.CurrentBuild.Major, variable.CurrentBuild.Minor, variable.CurrentBuild.Build, variable.CurrentBuild.Revision);
                str.Append("\n  CurrentBuild:    " + currentBuild);
                var previousVersion = string.Format("{0}{1}.{2}.{3}", variable.PreviousVersion.Tag, variable.PreviousVersion.Major, variable.PreviousVersion.Minor, variable.PreviousVersion.Revision);
                str.Append("\n  PreviousVersion: " + previousVersion);
                var previousBuild = string.Format("{0}.{1}.{2}.{3}", variable.PreviousBuild.Major, variable.PreviousBuild.Minor, variable.PreviousBuild.Build, variable.PreviousBuild.Revision);
                str.Append("\n  PreviousBuild:   " + previousBuild);
                str.Append("\n  Valid:           " + variable.Valid);
                str.Append("\n]");

                _logReport.AddToLogReport(string.Format("{0}", str.ToString()));
            }
            else
            {
                _logReport.AddToLogReport("Failed to get firmware package info from variable.)");
            }
        }


        /// <summary>
        /// Get value of a property based on property name stored as string
        /// </summary>
        /// <param name="o"></param>
        /// <param name="propertyName"></param>
        /// <returns></returns>
        private string GetProperty(Object o, string propertyName)
        {
            // Looks only at public instance properties and compares names exactly and
            // case-sensitively. It returns "???" when no property has that name.
            var properties = o.GetType().GetProperties();

            foreach (var p in properties)
            {
                if (propertyName == p.Name)
                {
                    return p.GetValue(o, null).ToString();
                }
            }
            return "???";
        }


        /// <summary>
        /// Convert InstrumentTime to UTC time
        /// </summary>
        /// <param name="syncTime"></param>
        /// <returns></returns>
        protected DateTime SyncTimeToUtcDateTime(TSyncTime syncTime)
        {
            try
            {
                // High and Low are joined as the upper and lower 32 bits of a FILETIME value,
                // counted in 100-nanosecond ticks. Low is cast to uint so it is not sign-extended.
                // If High has its top bit set, the shifted value is negative, FromFileTimeUtc
                // throws, and DateTime.MinValue comes back instead.
                return DateTime.FromFileTimeUtc((long)(uint)syncTime.High << 32 | (uint)syncTime.Low);
            }
            catch (ArgumentOutOfRangeException)
            {
                return DateTime.MinValue;
            }
        }


        #endregion

        #region About
        /// <summary>
        /// Uses the title attribute of the assembly whose code called this method. When there is no
        /// attribute, or its title is empty, it falls back to the file name, without extension, of
        /// this assembly's CodeBase.
        /// </summary>
        public static string GetAppTitle()
        {
            // Get Application Title
            Object[] attributes = Assembly.GetCallingAssembly().GetCustomAttributes(typeof(AssemblyTitleAttribute), false);
            if (attributes.Length > 0)
            {
                AssemblyTitleAttribute titleAttribute = (AssemblyTitleAttribute)attributes[0];
                if (titleAttribute.Title.Length > 0)
                {
                    return titleAttribute.Title;
                }
            }
            return Path.GetFileNameWithoutExtension(Assembly.GetExecutingAssembly().CodeBase);
        }

        /// <summary>
        /// Reads the version of the calling assembly. When called from CollectLogs, that is the
        /// assembly containing this class.
        /// </summary>
        public static string GetAppVersion()
        {
            // Get Application Version
            return Assembly.GetCallingAssembly().GetName().Version.ToString();
        }
        #endregion

        /// <summary>
        /// Does nothing outside the service-log and trace-log steps of CollectLogs, because
        /// _cancelCb is null then.
        /// </summary>
        public void CancelProgress()
        {
            if(_cancelCb != null)
                _cancelCb.Invoke();
        }
    }
}
