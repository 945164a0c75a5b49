/*
 * Downloads a device's service log in bursts of up to 45 entries and stores each entry twice: in a
 * binary .slog file behind a protocol header, and as a text line in a matching .txt file. Run
 * opens both files, subscribes to the device handler's FiEvent and sends one SendServiceLogEntries
 * request per index window; only the first response's count sets the total. Entries arrive through
 * DeviceHandler_FiEvent, which writes them and bumps the counters. Meanwhile Run's thread polls in
 * WaitForEventsAndUpdateCounters until the burst is complete, the stop event is set, or five
 * seconds pass without an entry. The two sides share a stopwatch under a lock, and the finally
 * block unsubscribes and closes the files on every exit.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Brimeto.Core.DeviceCommon;
using Brimeto.Core.XnpProtocol;
using Brimeto.Types;
using Brimeto.Xnp.Common.HelpClasses;
using Brimeto.Xnp.Common.Models;
using Brimeto.Xnp.Common.UserControls;
using Brimeto.Xnp.Wrapper;
using Brimeto.Xnp.Wrapper.Helpers;

using ServiceLogViewUserControl = Brimeto.Xnp.Common.UserControls.ServiceLogViewUserControl;

namespace Brimeto.Xnp.Common.Controllers
{
    public class ServiceLogProcess
    {
        /// <summary>
        /// Width of each request window; windows are inclusive, so 0..44 covers 45 entries. Run's
        /// burst count divides by a separate 45.0 literal of the same width.
        /// </summary>
        private const int BurstSize = 45;
        
        private readonly IXnpDeviceHandler _xnpDeviceHandler;
        /// <summary>
        /// Entries received in the current burst only; zeroed when a burst completes.
        /// </summary>
        private uint _eventCounter;
        /// <summary>
        /// Restarted at each burst start and at each received entry, so it measures silence since
        /// the last activity. It is locked because both the event handler and the polling loop
        /// touch it.
        /// </summary>
        private readonly Stopwatch _stopWatchTimeSinceLastEvent;
        private TU32 _nbrOfEventsToRecive;
        /// <summary>
        /// Entries the current burst should deliver: 45, or fewer for the final burst.
        /// </summary>
        private TU32 _expectedEvents;
        /// <summary>
        /// Entries not yet covered by a finished burst; reduced by _expectedEvents after each
        /// successful wait.
        /// </summary>
        private TU32 _expectedEventsLeft;
        /// <summary>
        /// Entries received across all bursts; becomes the collected count on success.
        /// </summary>
        private TU32 _totalEventCounter;
        private FileStream _fileStreamSlog;
        private BinaryWriter _binaryWriterSlog;
        private FileStream _fileStreamTxt;
        private StreamWriter _streamWriterTxt;
        private readonly IServiceLogModel _serviceLogModel;
        private readonly IXnpClientModel _xnpClientModel;
        /// <summary>
        /// Set by the owner to cancel; checked before each request and on every polling pass.
        /// </summary>
        private readonly ManualResetEvent _eventStopThread;

        public enum ProcessErrorCode
        {
            OK = 0,
            Aborted = 1,
            GetDeviceInfoFail = 2,
            SendServiceLogFail = 3,
            EventLost = 4,
            DeviceHasNoEvents = 5,
            RegisterToDeviceFail = 6,
            ExceptionCaught = 7,
        }

        public string ProcessStatus { get; set; }
        public TU32 TotalNumberOfEventsToReceive { get; set; }

        public ServiceLogProcess(IXnpDeviceHandler xnpDeviceHandler, ManualResetEvent eventStopThread, IServiceLogModel serviceLogModel, IXnpClientModel xnpClientModel)
        {
            _xnpDeviceHandler = xnpDeviceHandler;
            _eventCounter = 0;
            _totalEventCounter = 0;
            _stopWatchTimeSinceLastEvent = new Stopwatch();
            _eventStopThread = eventStopThread;
            _serviceLogModel = serviceLogModel;
            _xnpClientModel = xnpClientModel;
        }

        /// <summary>
        /// The binary file name comes back through fileName and becomes empty when the device has
        /// no events. On an exception the message goes into errorMsg and the return code is
        /// ExceptionCaught.
        /// </summary>
        public ProcessErrorCode Run(string dateString, string serviceLogFolder, out string fileName, out string errorMsg, out int numberOfServiceLogEntriesCollected)
        {
            numberOfServiceLogEntriesCollected = 0;
            // Name is <device name>_<serial>_<dateString>.slog; the text file shares its stem with
            // a .txt extension.
            fileName = string.Format("{0}_{1}_{2}.slog", _xnpDeviceHandler.Name, _xnpDeviceHandler.SerialNumber, dateString);
            string textFile = Path.GetFileNameWithoutExtension(fileName) + ".txt";

            try
            {
                // FileMode.Create replaces any existing file of the same name.
                _fileStreamSlog = new FileStream(Path.Combine(serviceLogFolder, fileName), FileMode.Create, FileAccess.ReadWrite);
                _binaryWriterSlog = new BinaryWriter(_fileStreamSlog);
                _fileStreamTxt = new FileStream(Path.Combine(serviceLogFolder, textFile), FileMode.Create, FileAccess.ReadWrite);
                _streamWriterTxt = new StreamWriter(_fileStreamTxt);

                ServiceLogBinaryHeader header = new ServiceLogBinaryHeader(this._xnpClientModel.InstrumentProtocol);
                // The header is written before subscribing, so every entry appended by the event
                // handler follows it.
                this._binaryWriterSlog.Write(header.ToBinaryData());
                
                // Subscribed before the first request so entries sent right after the response are
                // not missed.
                AddServiceLogEventHandler();

                uint startIndex = 0;
                uint stopIndex = 44;

                ProcessErrorCode buildStatus = SendServiceLogEntries(this._xnpDeviceHandler, startIndex, stopIndex, out _nbrOfEventsToRecive, out errorMsg);
                if (buildStatus != ProcessErrorCode.OK)
                {
                    CleanupHandles();
                    return buildStatus;
                }
                // Burst count rounds up. For example, 100 entries give ceiling(100/45) = 3 bursts
                // with windows 0-44, 45-89 and 90-134, expecting 45, 45 and 10 entries.
                double numberOfBursts = Math.Ceiling(double.Parse(_nbrOfEventsToRecive.ToString()) / 45.0);
                _expectedEventsLeft = _nbrOfEventsToRecive;

                Console.WriteLine("Getting service log entries from {0}, expecting {1}", _xnpDeviceHandler.Name, _nbrOfEventsToRecive);

                // The count is only known after the first request, so both files already exist and
                // are removed here. The handles are closed before deleting.
                if (_nbrOfEventsToRecive == 0)
                {
                    Console.WriteLine("Deleting file ({0})since no service log entries received", fileName);
                    CleanupHandles();
                    File.Delete(Path.Combine(serviceLogFolder, fileName));
                    File.Delete(Path.Combine(serviceLogFolder, textFile));
                    fileName = String.Empty;
                    return ProcessErrorCode.DeviceHasNoEvents;
                }

                // Waits for the first burst, which was requested above.
                ProcessErrorCode waitForEventStatus = WaitForEventsAndUpdateCounters(out errorMsg);
                if (waitForEventStatus != ProcessErrorCode.OK)
                {
                    CleanupHandles();
                    return waitForEventStatus;
                }

                // Starts at 1 because burst 0 was already sent and awaited; each pass shifts the
                // window by 45, sends, and waits.
                for (double burst = 1; burst < numberOfBursts; burst++)
                {
                    startIndex += BurstSize;
                    stopIndex += BurstSize;

                    _serviceLogModel.ProgressMessage = String.Format("Reading {2} service log entry {0} of {1}", startIndex, _nbrOfEventsToRecive, _xnpDeviceHandler.Name);

                    TU32 nbrOfLogEventsBlock;
                    ProcessErrorCode sendStatus = SendServiceLogEntries(_xnpDeviceHandler, startIndex, stopIndex, out nbrOfLogEventsBlock, out errorMsg);
                    if (sendStatus == ProcessErrorCode.OK)
                    {
                        ProcessErrorCode waitForEventCode = WaitForEventsAndUpdateCounters(out errorMsg);
                        if (waitForEventCode == ProcessErrorCode.OK)
                        {
                            continue;
                        }

                        Console.WriteLine("Failed wait for {0} after {1} events", _xnpDeviceHandler.Name, _totalEventCounter);
                        CleanupHandles();
                        return waitForEventCode;
                    }

                    CleanupHandles();
                    Console.WriteLine("Stopped command for {0} after {1} events", _xnpDeviceHandler.Name, _totalEventCounter);
                    return sendStatus;
                }

                CleanupHandles();
                Console.WriteLine("Completed {0} with {1} events", _xnpDeviceHandler.Name, _totalEventCounter);
                // Set only on this path; every error return leaves it at 0.
                numberOfServiceLogEntriesCollected = (int)_totalEventCounter;

                return ProcessErrorCode.OK;
            }
            catch (Exception e)
            {
                // The finally block still closes the handles; files written so far stay on disk.
                errorMsg = String.Format("ServiceLogProcess.Run() Caught exeption, {0}", e.Message);
                return ProcessErrorCode.ExceptionCaught;
            }
            finally
            {
                CleanupHandles();
            }
        }

        /// <summary>
        /// Unsubscribes first so the handler cannot write to a writer being closed, then closes
        /// each writer before its stream. Run may call this twice (early return plus finally);
        /// removing a handler again or closing an already closed .NET stream has no effect.
        /// </summary>
        private void CleanupHandles()
        {
            RemoveServiceLogEventHandler();

            if (_binaryWriterSlog != null)
            {
                _binaryWriterSlog.Close();
            }

            if (_fileStreamSlog != null)
            {
                _fileStreamSlog.Close();
            }

            if (_streamWriterTxt != null)
            {
                _streamWriterTxt.Close();
            }

            if (_fileStreamTxt != null)
            {
                _fileStreamTxt.Close();
            }
        }

        /// <summary>
        /// Polls every 200 ms until _eventCounter reaches this burst's expected count. Returns
        /// Aborted when the stop event is set, and EventLost when more than 5000 ms pass since the
        /// burst start or the last entry. On success it subtracts the burst from the remaining
        /// count and zeroes the per-burst counter for the next burst.
        /// </summary>
        private ProcessErrorCode WaitForEventsAndUpdateCounters(out string errorMsg)
        {
            RestartTimeSinceLastEvent();

            // The final burst expects only the remainder: with 10 left it waits for 10, not 45.
            _expectedEvents = (BurstSize > _expectedEventsLeft) ? _expectedEventsLeft : (TU32)BurstSize;

            long currentTimerTimeMs;
            while (_eventCounter < _expectedEvents)
            {
                // Zero timeout makes this a non-blocking check of the stop event.
                if (_eventStopThread.WaitOne(0, true))
                {
                    Console.WriteLine("WaitOne failed {0}", _totalEventCounter);
                    errorMsg = "Cancelled by event";
                    return ProcessErrorCode.Aborted;
                }

                lock (_stopWatchTimeSinceLastEvent)
                {
                    currentTimerTimeMs = _stopWatchTimeSinceLastEvent.ElapsedMilliseconds;
                }


                if (currentTimerTimeMs > 5000)
                {
                    Console.WriteLine("Timer was larger than 5 sec waiting _eventCounter={0} _expectedEvents={1} ", _eventCounter, _expectedEvents);
                    errorMsg = string.Empty;
                    return ProcessErrorCode.EventLost;
                }

                Thread.Sleep(200);
            }

            _expectedEventsLeft -= _expectedEvents;
            _eventCounter = 0;
            errorMsg = String.Empty;
            return ProcessErrorCode.OK;            
        }

        private void RestartTimeSinceLastEvent()
        {
            lock (this._stopWatchTimeSinceLastEvent)
            {
                this._stopWatchTimeSinceLastEvent.Reset();
                this._stopWatchTimeSinceLastEvent.Start();
            }
        }

        private void AddServiceLogEventHandler()
        {
            _xnpDeviceHandler.FiEvent += DeviceHandler_FiEvent;
        }

        private void RemoveServiceLogEventHandler()
        {
            _xnpDeviceHandler.FiEvent -= DeviceHandler_FiEvent; 
        }

        /// <summary>
        /// Runs on whichever thread raises FiEvent. Any other interface/message pair is ignored; a
        /// matching pair with the wrong payload type is only logged and not counted.
        /// </summary>
        private void DeviceHandler_FiEvent(object sender, FiHeader headFi, Types.Devices.IEventData eventData)
        {
            if (headFi.InterfaceId == 2 && headFi.MessageId == 2) // DeviceCommon.ServiceLogEntry_Event
            {
                if (eventData is ServiceLogEntry_Event)
                {
                    var e = eventData as ServiceLogEntry_Event;
                    var serviceLogEntryWrapper = new ServiceLogViewUserControl.ServiceLogEntryWrapper(e);
                    // Binary record first, then counter and timer, then the text line; the counter
                    // increment is what lets the polling loop finish the burst.
                    e.ToBinaryStream(this._binaryWriterSlog);

                    IncrementEventCounter();

                    Console.WriteLine("Got ServiceLogEntry_Event {0}", _totalEventCounter);
                    this._streamWriterTxt.WriteLine(serviceLogEntryWrapper);
                }
                else
                {
                    Console.WriteLine("Error, got non service log event!");
                }
            }
        }

        /// <summary>
        /// Restarting the timer on each entry keeps the 5-second limit measuring the gap between
        /// entries, not the length of the burst.
        /// </summary>
        private void IncrementEventCounter()
        {
            RestartTimeSinceLastEvent();
            _eventCounter++;
            _totalEventCounter++;
        }

        /// <summary>
        /// Sends one request for the inclusive window startIndex..stopIndex after a cancellation
        /// check. The count comes from the response only when the request succeeded. errorMsg
        /// receives the request dump whatever the outcome. With a null handler nothing is sent and
        /// OK is returned with a count of 0.
        /// </summary>
        private ProcessErrorCode SendServiceLogEntries(IXnpDeviceHandler deviceHandler, TU32 startIndex, TU32 stopIndex, out TU32 nbrOfLogEvents, out string errorMsg)
        {
            errorMsg = string.Empty;

            var request = new SendServiceLogEntries_Request { StartIndex = startIndex, StopIndex = stopIndex };
            nbrOfLogEvents = 0;
            
            if (_eventStopThread.WaitOne(0, true))
            {
                Console.WriteLine("WaitOne failed {0}", _totalEventCounter);
                errorMsg = "Cancelled by event";
                return ProcessErrorCode.Aborted;
            }
            
            if (deviceHandler != null)
            {
                SendServiceLogEntries_Response response;
                IRequestInfo requestInfo = deviceHandler.SendRequest(request, out response);
                nbrOfLogEvents = requestInfo.IsOk ? response.NumberOfLogEvents : null;

                errorMsg = requestInfo.Dump();
                if (!requestInfo.IsOk)
                {
                    return ProcessErrorCode.SendServiceLogFail;
                }

                return ProcessErrorCode.OK;
            }

            return ProcessErrorCode.OK;
        }
    }
}
