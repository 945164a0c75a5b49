/*
 * Downloads a device's locally stored trace into a binary .trace file, in bursts of up to 45
 * events. Run creates the file and writes its header, then subscribes DeviceHandler_FiEvent to the
 * device. For each index window it sends a SendLocallyStoredTrace request and polls in
 * WaitForEventsAndUpdateCounters until the handler has counted that burst's events. The handler
 * can run on another thread, where it writes events through the shared BinaryWriter and restarts
 * the shared stopwatch; the polling loop reads that stopwatch to detect a gap of more than 5 s.
 * Each return path of Run calls CleanupHandles, and the ManualResetEvent is checked before every
 * request and during every wait.
 */
using System;
using System.Diagnostics;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using Brimeto.Core.DeviceCommon;
using Brimeto.Types;
using Brimeto.Types.Devices;
using Brimeto.Xnp.Common.HelpClasses;
using Brimeto.Xnp.Common.Models;
using Brimeto.Xnp.Wrapper;
using Brimeto.Xnp.Wrapper.Helpers;
using Brimeto.Xnp.Wrapper.Reflection;
using Brimeto.Core.Supervisor;

namespace Brimeto.Xnp.Common.Controllers
{
    public class LocallyStoredTraceProcess
    {
        /// <summary>
        /// Events requested per request; the initial stopIndex of 44 in Run is BurstSize - 1, so
        /// each inclusive window [start, stop] spans 45 indices.
        /// </summary>
        private const int BurstSize = 45;
        private readonly IXnpDeviceHandler _xnpDeviceHandler;
        /// <summary>
        /// Events counted in the current burst; the event handler increments it, and
        /// WaitForEventsAndUpdateCounters resets it to 0 once the burst is complete.
        /// </summary>
        private uint _eventCounter;
        /// <summary>
        /// Restarted at the start of each wait and on every received event, so its elapsed time is
        /// the gap since the last activity; access is locked because the handler and the polling
        /// loop touch it from different threads.
        /// </summary>
        private readonly Stopwatch _stopWatchTimeSinceLastEvent;
        /// <summary>
        /// Total the device reported in the first response, capped by
        /// MaxNumberOfTraceEventsPerDevice when that is non-zero.
        /// </summary>
        private TU32 _nbrOfEventsToRecive;
        private TU32 _expectedEvents;
        private TU32 _expectedEventsLeft;
        /// <summary>
        /// Counts events across all bursts and becomes numberOfTraceCollected on success.
        /// </summary>
        private TU32 _totalEventCounter;
        private FileStream _fsHandle;
        private BinaryWriter _bwHandle;
        private readonly ILocallyStoredTraceModel _locallyStoredTraceModel;
        private readonly ManualResetEvent _eventStopThread;

     
        public string ProcessStatus { get; set; }
        public TU32 TotalNumberOfEventsToReceive { get; set; }

        public LocallyStoredTraceProcess(IXnpDeviceHandler xnpDeviceHandler, ManualResetEvent eventStopThread, ILocallyStoredTraceModel locallyStoredTraceModel)
        {
            _xnpDeviceHandler = xnpDeviceHandler;
            _eventCounter = 0;
            _totalEventCounter = 0;
            _stopWatchTimeSinceLastEvent = new Stopwatch();
            _eventStopThread = eventStopThread;
            _locallyStoredTraceModel = locallyStoredTraceModel;
        }
        public enum ProcessErrorCode
        {
            OK,
            Aborted,
            GetDeviceInfoFail,
            SendLocallyStoredTraceFail,
            EventLost,
            DeviceHasNoEvents,
            RegisterToDeviceFail
        }

        /// <summary>
        /// Worked example with a cap of 100 and a device reporting 120: the first window is 0..44,
        /// the total becomes min(120, 100) = 100, bursts = ceil(100 / 45) = 3, and the loop then
        /// requests 45..89 and 90..134 clamped to 90..99. The waits expect 45, 45 and 10 events. A
        /// cap of 0 means no limit.
        /// </summary>
        public ProcessErrorCode Run(string dateString, string traceFolder, ProtocolDescriptor instrumentProtocol, out string fileName, out string errorMsg, out int numberOfTraceCollected)
        {
            uint maxNumberOfTraceEvents = _locallyStoredTraceModel.MaxNumberOfTraceEventsPerDevice;
            numberOfTraceCollected = 0;
            // FileMode.Create overwrites any existing file with the same device name, serial
            // number and date string.
            fileName = String.Format("{0}_{1}_{2}_LS.trace", _xnpDeviceHandler.Name, _xnpDeviceHandler.SerialNumber, dateString);
            _fsHandle = new FileStream(Path.Combine(traceFolder, fileName), FileMode.Create, FileAccess.ReadWrite);
            _bwHandle = new BinaryWriter(_fsHandle);
            TraceHelper.SaveTraceFileBinaryHeader(instrumentProtocol, _bwHandle);
            // Subscribing before the first request means events sent in reply to it reach the
            // handler.
            AddTraceEventHandler();

            uint startIndex = 0;
            uint stopIndex = 44;
            if (maxNumberOfTraceEvents != 0)
            {
                // The surrounding check keeps maxNumberOfTraceEvents - 1 from wrapping around when
                // the cap is 0. With a cap of 1, stopIndex becomes 0.
                stopIndex = Math.Min(stopIndex, maxNumberOfTraceEvents - 1);
            }
            var trafficCodeFilter = new TraceCodeWindow[] { new TraceCodeWindow(0, 65535) };
            // Besides requesting the first window, this response supplies the device's total event
            // count, which sizes every later burst.
            ProcessErrorCode result = SendLocallyStoredTrace(_xnpDeviceHandler, startIndex, stopIndex, trafficCodeFilter, out _nbrOfEventsToRecive, out errorMsg);

            if (result != ProcessErrorCode.OK)
            {
                CleanupHandles();
                return result;
            }

            if (maxNumberOfTraceEvents != 0)
            {
                _nbrOfEventsToRecive = Math.Min(_nbrOfEventsToRecive, maxNumberOfTraceEvents);
            }
            // The TU32 is converted to double by formatting and parsing it. For example, 90 events
            // give 2 bursts and 91 give 3.
            double totalNumberOfBursts = Math.Ceiling(double.Parse(_nbrOfEventsToRecive.ToString()) / BurstSize);
            _expectedEventsLeft = _nbrOfEventsToRecive;
            Console.WriteLine("Getting trace from {0}, expecting {1}", _xnpDeviceHandler.Name, _nbrOfEventsToRecive);
            // With nothing to receive, the file that was just created is closed and deleted, and
            // fileName is emptied so the caller gets no file name.
            if (_nbrOfEventsToRecive == 0)
            {
                Console.WriteLine("Deleting file ({0})since no trace received", fileName);
                CleanupHandles();
                File.Delete(Path.Combine(traceFolder, fileName));
                fileName = string.Empty;
                return ProcessErrorCode.DeviceHasNoEvents;
            }
            // Waits for the first burst, which was requested above, before the loop requests the
            // rest.
            result = WaitForEventsAndUpdateCounters(out errorMsg);
            if (result != ProcessErrorCode.OK)
            {
                CleanupHandles();
                return result;
            }

            // Starts at 1 because burst 0 has already been handled.
            for (double currentBurst = 1; currentBurst < totalNumberOfBursts; currentBurst++)
            {
                startIndex += BurstSize;
                stopIndex += BurstSize;
                if (maxNumberOfTraceEvents != 0)
                {
                    stopIndex = Math.Min(stopIndex, maxNumberOfTraceEvents - 1);
                }
                _locallyStoredTraceModel.ProgressMessage = String.Format("Reading {2} trace {0} of {1}", startIndex, _nbrOfEventsToRecive, _xnpDeviceHandler.Name);
                
                TU32 numberOfTraceEvents;
                result = SendLocallyStoredTrace(_xnpDeviceHandler, startIndex, stopIndex, trafficCodeFilter, out numberOfTraceEvents, out errorMsg);
                if (result == ProcessErrorCode.OK)
                {
                    result = WaitForEventsAndUpdateCounters(out errorMsg);
                    if (result != ProcessErrorCode.OK)
                    {
                        Console.WriteLine("Failed wait for {0} after {1} events", _xnpDeviceHandler.Name, _totalEventCounter);
                        CleanupHandles();
                        return result;
                    }

                }
                else
                {
                    CleanupHandles();
                    Console.WriteLine("Stopped command for {0} after {1} events", _xnpDeviceHandler.Name, _totalEventCounter);
                    return result;
                }
            }
            CleanupHandles();
            _locallyStoredTraceModel.ProgressMessage = String.Format("Completed {0} with {1} events", _xnpDeviceHandler.Name, _totalEventCounter);
            Console.WriteLine("Completed {0} with {1} events", _xnpDeviceHandler.Name, _totalEventCounter);
            numberOfTraceCollected = (int)_totalEventCounter;
            return ProcessErrorCode.OK;
        }

        /// <summary>
        /// Unsubscribing first stops the handler from writing to the BinaryWriter before it is
        /// closed.
        /// </summary>
        private void CleanupHandles()
        {

            RemoveTraceEventHandler();
            if (_bwHandle != null) _bwHandle.Close();
            if (_fsHandle != null) _fsHandle.Close();
        }

        /// <summary>
        /// Expects min(45, events left), polls every 200 ms, and fails on cancellation or when more
        /// than 5000 ms pass without an event. On success it deducts the burst from the events left
        /// and clears the per-burst counter for the next burst.
        /// </summary>
        private ProcessErrorCode WaitForEventsAndUpdateCounters(out string errorMsg)
        {
            RestartTimeSinceLastEvent();
            _expectedEvents = (BurstSize > _expectedEventsLeft) ? _expectedEventsLeft : BurstSize;
            
            while (_eventCounter < _expectedEvents)
            {
                // A zero timeout makes this a non-blocking check of the stop signal.
                if (_eventStopThread.WaitOne(0, true))
                {
                    Console.WriteLine("WaitOne failed {0}", _totalEventCounter);
                    errorMsg = "Cancelled by event";
                    return ProcessErrorCode.Aborted;
                }
                long eventDelay;
                lock (_stopWatchTimeSinceLastEvent)
                {
                    eventDelay = _stopWatchTimeSinceLastEvent.ElapsedMilliseconds;
                };
                if (eventDelay > 5000)
                {
                    Console.WriteLine("Timer was larger than 5 sec waiting _eventCounter={0} _expectedEvents={1} ", _eventCounter, _expectedEvents);
                    errorMsg = String.Empty;
                    return ProcessErrorCode.EventLost;
                }
                Thread.Sleep(200);
            }
            _expectedEventsLeft -= _expectedEvents;
            _eventCounter = 0;
            errorMsg = string.Empty;
            return ProcessErrorCode.OK;
        }

        private void RestartTimeSinceLastEvent()
        {
            lock (_stopWatchTimeSinceLastEvent)
            {
                _stopWatchTimeSinceLastEvent.Reset();
                _stopWatchTimeSinceLastEvent.Start();
            }
        }

        private void AddTraceEventHandler()
        {
            _xnpDeviceHandler.FiEvent += DeviceHandler_FiEvent;
        }

        private void RemoveTraceEventHandler()
        {
            _xnpDeviceHandler.FiEvent -= DeviceHandler_FiEvent;
        }

        /// <summary>
        /// Only messages with interface 0xFF and message id 1 are treated as trace events. Anything
        /// else is logged and not written.
        /// </summary>
        private void DeviceHandler_FiEvent(object sender, Core.XnpProtocol.FiHeader headFi, IEventData eventData)
        {
            if (0xFF == headFi.InterfaceId && 1 == headFi.MessageId)
            {
                // Trace event
                var traceEvent = eventData as Trace_Event;
                if (traceEvent != null)
                {
                    // The count rises once per received message, even when an array event is
                    // written out as several records, because bursts are measured in device
                    // events.
                    IncrementEventCounter();
                    if (traceEvent.TraceHeader.IsArray)
                    {
                        List<Trace_Event> splitTraceEvents = SplitIsArrayTraceEventIntoMultipleTraceEvents(traceEvent);
                        foreach (Trace_Event splitEvent in splitTraceEvents)
                        {
                            splitEvent.ToBinaryStream(_bwHandle);
                        }
                    }
                    else
                    {
                        traceEvent.ToBinaryStream(_bwHandle);
                    }
                }
                else
                {
                    Console.WriteLine("Got NULL trace event!");
                }
            }
            else
            {
                Console.WriteLine("Got non trace event!");
            }
        }

        /// <summary>
        /// Reads a TU32 element count from TraceData, then parses one value per element using the
        /// type looked up from the header's DataTypeId. Each value is re-serialised into its own
        /// blob and wrapped in a Trace_Event with the same header and IsArray set to false. If the
        /// type lookup returns null, it stops and returns the events built so far.
        /// </summary>
        public static List<Trace_Event> SplitIsArrayTraceEventIntoMultipleTraceEvents(Trace_Event traceEvent)
        {
            var listTraceEvents = new List<Trace_Event>();
            var memoryStream = new MemoryStream(traceEvent.TraceData);
            var inputStreamReader = new BinaryReader(memoryStream);
            var dataCount = new TU32();
            dataCount.ParseBinaryStream(inputStreamReader, 1);
            
            // trace events are split into multiple traces (to avoid fragmentation)
            for (int i = 0; i < dataCount; i++)
            {
                DeviceValueType item = DeviceSetupHelper.ValueTypes.GetItem((int)(ushort)traceEvent.TraceHeader.DataTypeId);
                if (item == null)
                {
                    break;
                }
                item.ParseBinaryStream(inputStreamReader, 1);
                MemoryStream splitTraceEventMemoryStream = new MemoryStream();
                var outputStreamReader = new BinaryWriter(splitTraceEventMemoryStream);
                item.ToBinaryStream(outputStreamReader);
                var splitTraceEvent = new Trace_Event(traceEvent.TraceHeader, (TBlob)splitTraceEventMemoryStream.ToArray()) { TraceHeader = { IsArray = false } };
                listTraceEvents.Add(splitTraceEvent);
            }
            return listTraceEvents;
        }

        private void IncrementEventCounter()
        {
            // Restarting here makes the 5 s timeout measure the gap since the most recent event,
            // not since the burst began.
            RestartTimeSinceLastEvent();
            _eventCounter += 1;
            _totalEventCounter += 1;
        }

        /// <summary>
        /// Returns Aborted if the stop signal is already set, before anything is sent. On a failed
        /// request the count is set to null and errorMsg holds requestInfo.Dump(), which is also
        /// filled on success. A null handler returns OK with a count of 0.
        /// </summary>
        private ProcessErrorCode SendLocallyStoredTrace(IXnpDeviceHandler deviceHandler, TU32 startIndex, TU32 stopIndex, TraceCodeWindow[] traceCodeFilterList, out TU32 nbrOfTraceEvents, out string errorMsg)
        {
            errorMsg = String.Empty;
            var sendLocallyStoredTraceReq = new SendLocallyStoredTrace_Request() { StartIndex = startIndex, StopIndex = stopIndex, TraceCodeFilterList = traceCodeFilterList };
            SendLocallyStoredTrace_Response sendLocallyStoredTraceResp;
            nbrOfTraceEvents = 0;
            if (_eventStopThread.WaitOne(0, true))
            {
                Console.WriteLine("WaitOne failed {0}", _totalEventCounter);
                errorMsg = "Cancelled by event";
                return ProcessErrorCode.Aborted;
            }
            if (deviceHandler != null)
            {
                IRequestInfo requestInfo = deviceHandler.SendRequest(sendLocallyStoredTraceReq, out sendLocallyStoredTraceResp);
                nbrOfTraceEvents = requestInfo.IsOk ? sendLocallyStoredTraceResp.NumberOfTraceEvents : null;
                errorMsg = requestInfo.Dump();
                if (!requestInfo.IsOk)
                {
                    return ProcessErrorCode.SendLocallyStoredTraceFail;
                }
                return ProcessErrorCode.OK;
            }
            return ProcessErrorCode.OK;
        }
    }

}
