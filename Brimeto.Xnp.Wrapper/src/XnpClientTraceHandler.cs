using System;
using Brimeto.Core.CommonTypes;
using Brimeto.Core.Supervisor;
using Brimeto.Core.XnpProtocol;
using Brimeto.Types;
using Brimeto.Types.Devices;
using Brimeto.Xnp.XnpClient.Interop;
using System.IO;
using System.Text;
using System.Runtime.InteropServices;

namespace Brimeto.Xnp.Wrapper
{
    /// <summary>
    /// Class operate on the client and client traffic trace file
    /// </summary>
    public class XnpClientTraceHandler
    {
        /// <summary>
        /// Client trace output file
        /// </summary>
        public string ClientTrafficTraceFile
        {
            // Setting a different name while the trace is open closes the current file and clears
            // the native callbacks; the new name takes effect on the next InitClientTrafficTrace.
            get { return _clientTrafficTraceFileName; }
            set
            {
                // Reassigning the same name leaves an open trace untouched.
                if (ClientTrafficTraceIsEnabled() && _clientTrafficTraceFileName != value)
                {
                    DisableClientTrafficTrace();
                }

                _clientTrafficTraceFileName = value;
            }
        }

        /// <summary>
        /// Should the client traffic trace file be openend with the append fmode
        /// </summary>
        public bool AppendClientTrafficTrace { get; set; }

        /// <summary>
        /// Client trace output file
        /// </summary>
        public string ClientTraceFile
        {
            get { return _clientTraceFileName; }
            set
            {
                // Changing the name while tracing is active disables the trace, so text never goes
                // to a file other than the one named here.
                if (ClientTraceIsEnabled() && _clientTraceFileName != value)
                {
                    DisableClientTrace();
                }

                _clientTraceFileName = value;
            }
        }

        /// <summary>
        /// Should the client trace file be openend with the append fmode
        /// </summary>
        public bool AppendClientTrace { get; set; }

        /// <summary>
        /// Trace event data type id whose payload is parsed as a TStringA; events with other ids
        /// are ignored.
        /// </summary>
        private const ushort _stringTypeId = 21;

        private string _clientTrafficTraceFileName = string.Empty;
        private string _clientTraceFileName = string.Empty;

        private BinaryWriter _clientTrafficTraceFile;
        private StreamWriter _clientTraceFile;

        private readonly IXnpClientBase _xnpClient;
        /// <summary>
        /// Zero means no native callbacks are registered; non-zero is the link they were set on and
        /// must be cleared on.
        /// </summary>
        private uint _traceCallbackLinkHandle;

        /// <summary>
        /// The delegates are held in fields so the garbage collector keeps them alive while native
        /// code holds function pointers to them.
        /// </summary>
        private readonly XnpClientApi.XnpClientIsTraceActiveCallback _isTraceActiveCallback;
        private readonly XnpClientApi.XnpClientTraceEventCallback _traceEventCallback;

        /// <summary>
        /// Class constructor
        /// </summary>
        /// <param name="xnpClient">The client class the handler works over</param>
        public XnpClientTraceHandler(IXnpClientBase xnpClient)
        {
            // Keep delegates alive
            _isTraceActiveCallback = OnIsTraceActiveCallback;
            // Created once, so every call to GetFunctionPointerForDelegate points at the same live
            // delegate.
            _traceEventCallback = OnTraceEventCallback;

            // Store input
            _xnpClient = xnpClient;

            _traceCallbackLinkHandle = 0;
        }

        /// <summary>
        /// Initailise client trace and enable shared memory trace
        /// </summary>
        public void InitClientTrace(uint linkHandle)
        {
            // With no file name set, tracing turns on only when a file named wrapper.trace exists
            // in the working directory; it then appends to a per-client file.
            if (string.IsNullOrEmpty(_clientTraceFileName))
            {
                // Use default trace enabled settings
                if (File.Exists("wrapper.trace"))
                {
                    AppendClientTrace = true;
                    // Example: a client named "A" traces to XnpClientTrace_A.txt.
                    ClientTraceFile = string.Format("XnpClientTrace_{0}.txt", _xnpClient.Name);
                }
                else
                {
                    DisableClientTrace();
                    return;
                }
            }

            // Enabled requires both an open file and registered callbacks, so a half-open state is
            // set up again here.
            if (ClientTraceIsEnabled())
            {
                // Already enabled skip
                return;
            }

            try
            {
                // Open tace file stream
                if(_clientTraceFileName != null)
                {
                    // The file is opened before the callbacks are set, so the first native trace
                    // event already has a writer.
                    _clientTraceFile = new StreamWriter(_clientTraceFileName, AppendClientTrace, Encoding.UTF8);
                }

                // Enable shared memory trace
                try
                {
                    SetClientTraceCallbacks(linkHandle);
                }
                catch(Exception ex)
                {
                    // Logged before rethrowing, while the file is still open; the outer catch then
                    // closes it.
                    LogToTraceFile("XnpClientTraceHandler: SetClientTraceCallbacks failed, " + ex.Message);

                    // Exception created here will result in DisableClientTrace is called which will 
                    // if trace file is knwon set call-back stream pointers to NULL.
                    throw;
                }

                LogToTraceFile("XnpClientTraceHandler: Client trace enabled.");
            }
            catch (Exception ex)
            {
                // Undoes any partial setup, closing the file and clearing callbacks, so a failure
                // never leaves tracing half enabled.
                DisableClientTrace();
                // Log 
                Console.WriteLine("XnpClientTraceHandler: InitClientTrace failed, " + ex.Message);
            }
        }

        /// <summary>
        /// Disable client trace
        /// </summary>
        public void DisableClientTrace()
        {
            // Disable shared memory trace
            try
            {
                // Callbacks are cleared first so no native trace event arrives after the file is
                // closed.
                ClearClientTraceCallbacks();
            }
            catch(Exception ex)
            {
                LogToTraceFile("XnpClientTraceHandler: ClearClientTraceCallbacks failed, " + ex.Message);
            }

            // Close trace file stream
            if (_clientTraceFile != null)
            {
                // Written before Close, since LogToTraceFile writes only while the writer is
                // non-null.
                LogToTraceFile("XnpClientTraceHandler: Client trace disabled.");
                _clientTraceFile.Close();
                _clientTraceFile = null;
            }
        }

        /// <summary>
        /// Initailise client traffic trace and enable shared memory trace
        /// </summary>
        public void InitClientTrafficTrace()
        {
            // Same default rule as the text trace; example: client "A" logs to
            // XnpClientTraffic_A.trace.
            if (string.IsNullOrEmpty(_clientTrafficTraceFileName))
            {
                // Use default trace enabled settings
                if (File.Exists("wrapper.trace"))
                {
                    AppendClientTrafficTrace = true;
                    ClientTrafficTraceFile = string.Format("XnpClientTraffic_{0}.trace", _xnpClient.Name);
                }
                else
                {
                    DisableClientTrafficTrace();
                    return;
                }
            }

            if (ClientTrafficTraceIsEnabled())
            {
                // Already enabled skip
                return;
            }

            try
            {
                // Append mode adds to an existing log; otherwise Create truncates it.
                _clientTrafficTraceFile = new BinaryWriter(new FileStream(_clientTrafficTraceFileName,
                                                                          (AppendClientTrafficTrace) ? FileMode.Append : FileMode.Create,
                                                                          FileAccess.Write));
            }
            catch (Exception ex)
            {
                DisableClientTrafficTrace();
                // Log 
                Console.WriteLine("XnpClientTraceHandler: InitClientTrafficTrace failed, " + ex.Message);
            }
        }

        /// <summary>
        /// Disable client trace
        /// </summary>
        public void DisableClientTrafficTrace()
        {
            if (_clientTrafficTraceFile != null)
            {
                // Close trace file stream
                _clientTrafficTraceFile.Close();
                _clientTrafficTraceFile = null;
            }
        }

        /// <summary>
        /// Log a trafic request if enabled
        /// </summary>
        /// <param name="deviceAddress">Device address</param>
        /// <param name="fiHeader">FI header</param>
        /// <param name="request">FI request</param>
        public void LogRequestSend(uint deviceAddress, FiHeader fiHeader, DeviceFuncBase request)
        {
            if (!ClientTrafficTraceIsEnabled())
            {
                return;
            }

            // Device and client addresses are cut to 16 bits; higher bits of deviceAddress are
            // dropped.
            DeviceInfo device = new DeviceInfo { Address = (ushort)deviceAddress, Name = "Device [?:" + deviceAddress + "]" };
            ClientInfo client = new ClientInfo { Address = _xnpClient.Address, Name = (TStringA)_xnpClient.Name };

            using (var tempStream = new MemoryStream())
            {
                using (var deviceData = new BinaryWriter(tempStream))
                {
                    // The request is serialised into a memory buffer, which becomes the blob
                    // payload of the traffic record.
                    request.ToBinaryStream(deviceData);

                    var trace = new TrafficLogClient(client, device, new XnpHeader(), fiHeader, new TBlob(tempStream.ToArray()));
                    LogToTrafficTraceLog(trace);
                }
            }
        }

        /// <summary>
        /// Log a trafic response if enabled
        /// </summary>
        /// <param name="deviceAddress">Device address</param>
        /// <param name="responseLength">Response length</param>
        /// <param name="responseBuffer">Response buffer</param>
        public void LogResponseReceived(uint deviceAddress, int responseLength, byte[] responseBuffer)
        {
            if (!ClientTrafficTraceIsEnabled())
            {
                return;
            }

            FiHeader header = new FiHeader();
            DeviceInfo device = new DeviceInfo { Address = (ushort)deviceAddress, Name = "Device [?:" + deviceAddress + "]" };
            ClientInfo client = new ClientInfo { Address = _xnpClient.Address, Name = (TStringA)_xnpClient.Name };

            using (var responseStream = new MemoryStream(responseBuffer))
            {
                using (var response = new BinaryReader(responseStream))
                {
                    // The FI header is read from the start of the buffer; everything after it up
                    // to responseLength is the payload.
                    header.ParseBinaryStream(response, 1);

                    // Example: responseLength 40 with a 12-byte header gives a 28-byte payload.
                    long remaining = responseLength - responseStream.Position;

                    var blob = new byte[remaining];

                    // Copy the remaining of response to blob
                    Array.Copy(responseBuffer, responseStream.Position, blob, 0, remaining);

                    // Responses are recorded device-to-client, requests client-to-device.
                    var trace = new TrafficLogDevice(device, client, new XnpHeader(), header, new TBlob(blob));
                    LogToTrafficTraceLog(trace);
                }
            }
        }

        /// <summary>
        /// Log a received event if enabled
        /// </summary>
        /// <param name="deviceAddress">Device address</param>
        /// <param name="fiHeader">FI header</param>
        /// <param name="funcData">Event data</param>
        public void LogEventReceived(uint deviceAddress, FiHeader fiHeader, DeviceFuncBase funcData)
        {
            if (!ClientTrafficTraceIsEnabled())
            {
                return;
            }

            DeviceInfo device = new DeviceInfo { Address = (ushort)deviceAddress, Name = "Device [?:" + deviceAddress + "]" };
            ClientInfo client = new ClientInfo { Address = _xnpClient.Address, Name = (TStringA)_xnpClient.Name };

            using (var tempStream = new MemoryStream())
            {
                using (var deviceData = new BinaryWriter(tempStream))
                {
                    funcData.ToBinaryStream(deviceData);

                    var trace = new TrafficLogDevice(device, client, new XnpHeader(), fiHeader, new TBlob(tempStream.ToArray()));
                    LogToTrafficTraceLog(trace);
                }
            }
        }

        /// <summary>
        /// Log a sent event if enabled
        /// </summary>
        /// <param name="deviceAddress">Device address</param>
        /// <param name="fiHeader">FI header</param>
        /// <param name="funcData">Event data</param>
        public void LogEventSend(uint deviceAddress, FiHeader fiHeader, DeviceFuncBase funcData)
        {
            if (!ClientTrafficTraceIsEnabled())
            {
                return;
            }

            DeviceInfo device = new DeviceInfo { Address = (ushort)deviceAddress, Name = "Device [?:" + deviceAddress + "]" };
            ClientInfo client = new ClientInfo { Address = _xnpClient.Address, Name = (TStringA) _xnpClient.Name };

            var tempStream = new MemoryStream();
            var deviceData = new BinaryWriter(tempStream);
            funcData.ToBinaryStream(deviceData);

            var trace = new TrafficLogClient(client, device, new XnpHeader(), fiHeader, new TBlob(tempStream.ToArray()));
            LogToTrafficTraceLog(trace);
        }

        /// <summary>
        /// Log a trafic request if enabled
        /// </summary>
        /// <param name="trafficLogData">Traffic data</param>
        public void LogToTrafficTraceLog(DeviceValueType trafficLogData)
        {
            // Only the two traffic record types are written; anything else is silently dropped.
            if (!ClientTrafficTraceIsEnabled() ||
                !((trafficLogData is TrafficLogClient) || (trafficLogData is TrafficLogDevice)))
            {
                // Only process client and device traffic log events
                return;
            }

            // Get trace time stamp
            long ticks = DateTime.Now.ToFileTimeUtc();
            // The 64-bit UTC file time is split into low and high 32-bit words.
            var now = new TSyncTime((uint)(ticks), (uint)(ticks >> 32));

            using (var tempStream = new MemoryStream())
            {
                try
                {
                    // The inner writer is disposed before ToArray; disposing a BinaryWriter
                    // flushes it, and ToArray still works on a closed MemoryStream.
                    using (var funcData = new BinaryWriter(tempStream))
                    {
                        trafficLogData.ToBinaryStream(funcData);
                    }

                    var trace = new Trace_Event { TraceData = new TBlob(tempStream.ToArray()),
                        TraceHeader = new TraceHeader { Timestamp = now, DataTypeId = trafficLogData.Type_Id }};

                    trace.ToBinaryStream(_clientTrafficTraceFile);
                    // Flushed per record so the log stays complete if the process stops.
                    _clientTrafficTraceFile.Flush();
                }
                catch (Exception ex)
                {
                    // Any write failure closes the traffic log through the property setter, so
                    // later calls return early.
                    ClientTrafficTraceFile = string.Empty;
                    Console.WriteLine("LogToTrafficTraceLog: Caught exception, " + ex.Message);
                }
            }
        }

        /// <summary>
        /// Log a trafic request if enabled
        /// </summary>
        /// <param name="message">Message text</param>
        public void LogToTraceFile(string message)
        {
            if (_clientTraceFile != null)
            {
                // Time stamps are UTC with two-digit year and milliseconds, e.g. [24-01-31
                // 13:05:07.123].
                _clientTraceFile.WriteLine(string.Format("[{0}] {1}",
                    System.DateTime.UtcNow.ToString("yy-MM-dd HH:mm:ss.fff"), message));
                _clientTraceFile.Flush();
            }
        }

        /// <summary>
        /// Handle shared memory trace callback
        /// </summary>
        /// <param name="traceMask">Trace mask</param>
        /// <param name="channel">channel</param>
        /// <returns>true if trace valid</returns>
        private bool OnIsTraceActiveCallback(uint traceMask, ushort channel)
        {
            // Native code asks before each trace; the answer ignores mask and channel and depends
            // only on whether tracing is enabled.
            return ClientTraceIsEnabled();
        }

        /// <summary>
        /// Handle shared memory event callback
        /// </summary>
        /// <param name="traceMask">Trace mask</param>
        /// <param name="channel">channel</param>
        /// <param name="traceEventLength">Trace buffer length</param>
        /// <param name="traceEventBuffer">Trace buffer</param>
        private void OnTraceEventCallback(uint traceMask, ushort channel, int traceEventLength, byte[] traceEventBuffer)
        {
            // Exceptions must not escape into the native caller, so every failure is caught and
            // only printed.
            try
            {
                var traceEvent = new Trace_Event();
                // The buffer is parsed from its start; traceEventLength is not used to bound it.
                traceEvent.ParseBinaryStream(new BinaryReader(new MemoryStream(traceEventBuffer)), 1);

                // Check for string data
                if (traceEvent.TraceHeader.DataTypeId == (TU16)_stringTypeId)
                {
                    TStringA text = new TStringA();
                    text.ParseBinaryStream(new BinaryReader(new MemoryStream(traceEvent.TraceData.Data)), 1);

                    // Log string to trace
                    Console.WriteLine("Received client trace message: " + (string)text);
                    LogToTraceFile((string)text);
                }
            }
            catch (Exception ex)
            {
                // Log exception
                Console.WriteLine("TraceEventCallback called, Caught exception: {0}", ex.Message);
            }
        }

        /// <summary>
        /// Set XNP client trace callbacks
        /// </summary>
        private void SetClientTraceCallbacks(uint linkHandle)
        {
            // Clear any old callbacks
            if (_traceCallbackLinkHandle != 0)
            {
                // Only one link keeps callbacks at a time; earlier ones are removed before the new
                // ones are set.
                ClearClientTraceCallbacks();
            }

            // The pointers stay valid only while the delegate fields live, which they do for the
            // life of this object.
            IntPtr traceIsActiveCb = Marshal.GetFunctionPointerForDelegate(_isTraceActiveCallback);
            IntPtr traceEventCb = Marshal.GetFunctionPointerForDelegate(_traceEventCallback);

            int result = XnpClientApi.SetClientTraceCallbacks(linkHandle, traceIsActiveCb, traceEventCb);
            if (result != (int)XnpClientResult.Ok)
            {
                throw new Exception("XnpClientApi.SetClientTraceCallbacks call failed: " +
                                    XnpClientApi.ParseXnpClientResult(result));
            }

            // Keep new link handle for later clear callbacks
            _traceCallbackLinkHandle = linkHandle;
        }

        /// <summary>
        /// Clear XNP client trace callbacks
        /// </summary>
        private void ClearClientTraceCallbacks()
        {
            // Clearing is a no-op when no callbacks were set, so it may be called repeatedly.
            if (_traceCallbackLinkHandle == 0)
            {
                // No callbacks yet
                return;
            }

            IntPtr traceIsActiveCb = IntPtr.Zero;
            IntPtr traceEventCb = IntPtr.Zero;

            // Passing null pointers unregisters both callbacks on the stored link.
            int result = XnpClientApi.SetClientTraceCallbacks(_traceCallbackLinkHandle, traceIsActiveCb, traceEventCb);
            if (result != (int)XnpClientResult.Ok)
            {
                throw new Exception("XnpClientApi.SetClientTraceCallbacks call failed: " +
                                    XnpClientApi.ParseXnpClientResult(result));
            }

            // Reset only on success; after a failure the handle is kept and a later clear tries
            // again.
            _traceCallbackLinkHandle = 0;
        }

        /// <summary>
        /// Check if client trace is enabled
        /// </summary>
        /// <returns>true if enabled</returns>
        private bool ClientTraceIsEnabled()
        {
            // Should have link handle != 0 and trace stream pointer != null
            return (_clientTraceFile != null) && (_traceCallbackLinkHandle != 0);
        }

        /// <summary>
        /// Check if client traffic trace is enabled
        /// </summary>
        /// <returns>true if enabled</returns>
        private bool ClientTrafficTraceIsEnabled()
        {
            // Traffic tracing needs only an open file; no native callbacks are involved.
            return (_clientTrafficTraceFile != null);
        }
    }
}
