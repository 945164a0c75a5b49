/*
 * Connects processes on one machine through named pipes. A connector with a self name runs two
 * background listeners: one for event messages, and one for requests and their responses. It sends
 * to one fixed target name. A lock file in the temp folder is held open for the connector's life;
 * it marks the name as taken and tells senders that the target is up. Senders take turns on the
 * target's named semaphore, then write a 4-byte length and the BinaryFormatter bytes over a
 * short-lived pipe connection, and responses travel back along the ';' chain of senders recorded
 * in each request.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Pipes;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace Melvovex.Communicate
{
    /// <summary>
    /// Describe Event-Message method. 
    /// </summary>
    /// <param name="eveMessage">Event-Message</param>
    public delegate void PopEventMessageEventHandler(EventMessage eveMessage);

    /// <summary>
    /// Describe Request-Response-Message method. 
    /// </summary>
    /// <param name="reqMessage">Request-Message</param>
    /// <returns>Response-Message</returns>
    public delegate ResponseMessage PopRequestMessageEventHandler(RequestMessage reqMessage);

    /// <summary>
    /// Executes the connection between controllers processes.
    /// </summary>
    public sealed class ConnectorCore : IDisposable
    {
        /// <summary>
        /// Add receipt event of Event-Message.
        /// </summary>
        public event PopEventMessageEventHandler PopEventMessage;

        /// <summary>
        /// Add receipt event of Request-Message
        /// </summary>
        public event PopRequestMessageEventHandler PopRequestMessage;

        /// <summary>
        ///  Tempory waiting area of response messages.
        /// </summary>
        private List<ResponseMessage> _waitResMessages = new List<ResponseMessage>();

        /// <summary>
        /// Serialize formatter; reads only the types that the messages carry.
        /// </summary>
        private BinaryFormatter _formatter = new BinaryFormatter { Binder = new MessageBinder() };

        /// <summary>
        /// Name of listener that current is connected.
        /// </summary>
        private readonly string _selfListener = string.Empty;

        /// <summary>
        /// Oher listener name to connect.
        /// </summary>
        private readonly string _targetListener = string.Empty;

        /// <summary>
        /// Access file stream to prevent duplicate entries.
        /// </summary>
        private FileStream _syncStream;

        /// <summary>
        /// Get available filename to access
        /// </summary>
        private string SyncStreamFileSelf => Path.Combine(Path.GetTempPath(), $"~{_selfListener}_listener.lock");

        /// <summary>
        /// Get available filename to access
        /// </summary>
        private string SyncStreamFileTarget => Path.Combine(Path.GetTempPath(), $"~{_targetListener}_listener.lock");

        /// <summary>
        /// is disposed
        /// </summary>
        private bool _isDisposed = false;

        /// <summary>
        /// Executes the connection between controllers processes.
        /// </summary>
        /// <param name="connectFrom">
        /// process-channel name that you want to connect to
        /// </param>
        /// <param name="connectTo">
        /// process-channel name that other process
        /// </param>
        public ConnectorCore(string connectFrom, string connectTo)
        {
            _selfListener = connectFrom;
            _targetListener = connectTo;

            // Listeners start during construction, so a second live connector with the same self
            // name makes this constructor throw. An empty connectFrom gives a send-only connector
            // with no listeners and no lock file, which can never receive replies.
            InitalizeListener();
        }

        /// <summary>
        /// Dispose connect information
        /// </summary>
        public void Dispose()
        {
            if (_isDisposed)
            {
                return;
            }

            // The flag is set before waking the listeners because each listener loop checks
            // _isDisposed only after a connection ends. The dispose methods below then connect to
            // their own pipes to end that blocking wait.
            _isDisposed = true;

            DisposeRequestListener();

            DisposeEventListener();
        }

        /// <summary>
        /// Send Event-Message to process-channel.
        /// </summary>
        /// <param name="eveMessage">
        /// Event-Message
        /// </param>
        /// <param name="timeoutMilliseconds">
        /// timeout milliseconds.
        /// If less than 0 is infinite waiting.
        /// </param>
        public bool Push(EventMessage eveMessage, long timeoutMilliseconds = -1)
        {
            // With no target name there is nowhere to send, so false is returned without waiting.
            if (string.IsNullOrEmpty(_targetListener))
            {
                return false;
            }

            /* Does the target process-chanel exist?
             *  */
            var isExistSyncFile = Task.Run(() =>
            {
                // The wait counts 1 ms sleeps instead of reading a clock, so the limit is a number
                // of iterations. For example, a timeout of 100 gives up after 99 sleeps, which can
                // take longer than 100 ms. A timeout of 0 or less polls without end.
                int w = 1;

                // The target's lock file exists from the time a connector with that self name
                // starts until it is disposed, so its presence is taken as the sign that the
                // target is listening.
                while (!File.Exists(SyncStreamFileTarget))
                {
                    Thread.Sleep(1);

                    w++;

                    if (timeoutMilliseconds > 0 && w >= timeoutMilliseconds)
                    {
                        return false;
                    }
                }

                return true;
            }).Result;
            if (!isExistSyncFile) return false;


            /* Attempts connection to target process. 
             * */
            Semaphore semaphore = null;
            // A fresh iteration count starts here, so together with the file wait the total can
            // reach about twice timeoutMilliseconds before the pipe connect adds its own timeout.
            var isOpenedEventSemaphore = Task.Run(() =>
            {
                int w = 1;

                while (!Semaphore.TryOpenExisting($"{_targetListener}_event_listener", out semaphore))
                {
                    Thread.Sleep(1);

                    w++;

                    if (timeoutMilliseconds > 0 && w >= timeoutMilliseconds)
                    {
                        return false;
                    }
                }

                return true;
            }).Result;
            if (!isOpenedEventSemaphore) return false;

            // The target's semaphore has a count of 1 and its pipe server allows one instance, so
            // senders from all processes take turns. This wait has no timeout, and both returns
            // below release the semaphore.
            semaphore.WaitOne();

            var ns = new NamedPipeClientStream(".", $"{_targetListener}_event_listener", PipeDirection.InOut);
            try
            {
                // Connect takes an int: a positive timeout is passed through, and any other value
                // waits without limit.
                ns.Connect(timeoutMilliseconds > 0 ? (int)timeoutMilliseconds : Timeout.Infinite);
            }
            catch (TimeoutException)
            {
                semaphore.Release();
                return false;
            }

            using (MemoryStream ss = new MemoryStream())
            {
                // Frame layout is a 4-byte length from BitConverter (machine byte order) followed
                // by the serialized bytes, which is exactly what the listeners read back.
                _formatter.Serialize(ss, eveMessage);

                var messages = ss.ToArray();

                var msgLength = messages.Length;
                var msgLengthBytes = BitConverter.GetBytes(msgLength);

                ns.Write(msgLengthBytes, 0, msgLengthBytes.Length);
                ns.Write(messages, 0, msgLength);
                ns.Flush();
            }

            ns.Close();

            semaphore.Release();

            return true;
        }


        /// <summary>
        /// Sends a request message to a process-channel and receive a response message.
        /// </summary>
        /// <param name="reqMessage">
        /// request message object
        /// </param>
        /// <param name="timeoutMilliseconds">
        /// timeout milliseconds.
        /// If less than 0 is infinite waiting.
        /// </param>
        /// <returns>
        /// If succeed to connect to target, return response message.
        /// </returns>
        public ResponseMessage Push(RequestMessage reqMessage, long timeoutMilliseconds = -1)
        {
            //***** request send
            if (string.IsNullOrEmpty(_targetListener))
            {
                // A request without a target gets no response.
                return null;
            }

            /* Does the target process-chanel exist?
             *  */
            var isExistSyncFile = Task.Run(() =>
             {
                 int w = 1;

                 while (!File.Exists(SyncStreamFileTarget))
                 {
                     Thread.Sleep(1);

                     w++;

                     if (timeoutMilliseconds > 0 && w >= timeoutMilliseconds)
                     {
                         return false;
                     }
                 }

                 return true;
             }).Result;
            if (!isExistSyncFile) return null;

            /* Attempts connection to target process. 
             * */
            Semaphore semaphore = null;
            var isOpenedRequestSemaphore = Task.Run(() =>
             {
                 int w = 1;

                 while (!Semaphore.TryOpenExisting($"{_targetListener}_request_listener", out semaphore))
                 {
                     Thread.Sleep(1);

                     w++;

                     if (timeoutMilliseconds > 0 && w >= timeoutMilliseconds)
                     {
                         return false;
                     }
                 }

                 return true;
             }).Result;
            if (!isOpenedRequestSemaphore) return null;

            semaphore.WaitOne();

            var ns = new NamedPipeClientStream(".", $"{_targetListener}_request_listener", PipeDirection.InOut);
            try
            {
                ns.Connect(timeoutMilliseconds > 0 ? (int)timeoutMilliseconds : Timeout.Infinite);
            }
            catch (TimeoutException)
            {
                semaphore.Release();
                return null;
            }

            using (MemoryStream ss = new MemoryStream())
            {
                // _requestedBy is a ';'-separated chain of senders. If it already holds "A", a
                // connector named B sends "A;B", and the private Push later removes the last name
                // to find where the response goes. With an empty self name the chain ends in an
                // empty entry, so no reply is sent.
                if (!string.IsNullOrEmpty(reqMessage._requestedBy))
                {
                    var sbRequestedBy = new StringBuilder(reqMessage._requestedBy);
                    sbRequestedBy.Append($";{_selfListener}");
                    reqMessage._requestedBy = sbRequestedBy.ToString();
                }
                else
                {
                    reqMessage._requestedBy = this._selfListener;
                }

                _formatter.Serialize(ss, reqMessage);

                var messages = ss.ToArray();

                var msgLength = messages.Length;
                var msgLengthBytes = BitConverter.GetBytes(msgLength);

                ns.Write(msgLengthBytes, 0, msgLengthBytes.Length);
                ns.Write(messages, 0, msgLength);
                ns.Flush();
            }
            ns.Close();

            semaphore.Release();


            //***** responsee catch
            if (!string.IsNullOrEmpty(this._selfListener))
            {
                return Task.Run(() =>
                {
                    // This wait keeps its own iteration count. Without a positive timeout it stops
                    // after about 5000 one-millisecond sleeps, unlike the earlier steps that wait
                    // without end.
                    int w = 1;

                    while (true)
                    {
                        var resMessages = _waitResMessages;

                        bool lockTaken = false;
                        try
                        {
                            // Entering the monitor on the same list object that RequestListener
                            // locks when it adds a response keeps scans and adds from overlapping.
                            Monitor.Enter(resMessages, ref lockTaken);

                            if (_waitResMessages.Count > 0)
                            {
                                // Responses are matched to this request by Code only, so any
                                // response carrying the same Code ends the wait.
                                if (_waitResMessages.Count(x => x.Code == reqMessage.Code) > 0)
                                {
                                    break;
                                }
                            }
                        }
                        finally
                        {
                            if (lockTaken) Monitor.Exit(resMessages);
                        }

                        Thread.Sleep(1);

                        w++;

                        if (w >= (timeoutMilliseconds > 0 ? timeoutMilliseconds : 5000))
                        {
                            return null;
                        }
                    }

                    var resMessages2 = _waitResMessages;

                    ResponseMessage resMessage = null;

                    bool lockTaken2 = false;
                    try
                    {
                        Monitor.Enter(resMessages2, ref lockTaken2);

                        // Takes the first response with this Code and removes it, so each response
                        // goes to one waiting call. Responses that no call claims stay in the
                        // list.
                        resMessage = _waitResMessages.First(x => x.Code == reqMessage.Code);
                        _waitResMessages.Remove(resMessage);
                    }
                    finally
                    {
                        if (lockTaken2) Monitor.Exit(resMessages2);
                    }

                    return resMessage;
                }).Result;
            }

            return null;
        }

        /// <summary>
        /// Create a process-channel and listening connections to other processes.
        /// </summary>
        private void InitalizeListener()
        {
            // Without a self name the connector only sends: no lock file, semaphores or pipe
            // servers are made, and both dispose methods return early for the same reason.
            if (string.IsNullOrEmpty(_selfListener))
            {
                return;
            }

            // The file is held open while its connector lives; one that no connector holds was
            // left by a process that ended, and is taken over.
            if (File.Exists(SyncStreamFileSelf))
            {
                try
                {
                    // The exclusive open is only a probe and is closed at once, so the file can be
                    // recreated below.
                    new FileStream(SyncStreamFileSelf, FileMode.OpenOrCreate, FileAccess.Write, FileShare.None).Dispose();
                }
                catch (IOException)
                {
                    throw new ArgumentException($"\"{_selfListener}\" connector is already exists.");
                }
            }

            // FileMode.Create truncates any left-over file. The stream stays open until dispose,
            // which is what makes the exclusive probe fail for a second connector with this name.
            _syncStream = new FileStream(SyncStreamFileSelf, FileMode.Create, FileAccess.Write);

            // Each listener method creates its named semaphore and pipe server on this thread
            // before moving its loop to a background task, so both pipes exist when the
            // constructor returns.
            RequestListener();

            EventListener();
        }

        /// <summary>
        /// Delete the process-channel and request listener.
        /// </summary>
        private void DisposeRequestListener()
        {
            if (string.IsNullOrEmpty(_selfListener))
            {
                return;
            }

            // OpenExisting finds the semaphore this connector made in RequestListener. Holding it
            // keeps other senders off the pipe while this wake-up connection is made.
            var semaphore = Semaphore.OpenExisting($"{_selfListener}_request_listener");
            semaphore.WaitOne();

            var listener = new NamedPipeClientStream(".", $"{_selfListener}_request_listener", PipeDirection.InOut);
            // Connecting ends the listener's blocked WaitForConnection. Because _isDisposed is
            // already true, the loop leaves after handling this connection and does not recreate
            // the pipe.
            listener.Connect();

            // The lock file is closed and deleted so other connectors' sends see this target as
            // gone, and a new connector with the same name can start.
            _syncStream.Close();
            _syncStream.Dispose();

            if (File.Exists(SyncStreamFileSelf))
            {
                File.Delete(SyncStreamFileSelf);
            }

            using (MemoryStream ss = new MemoryStream())
            {
                // The payload is a plain string, not a message type, so the listener raises no
                // event and runs no handler for it. Any read or deserialize error there is
                // swallowed by its catch.
                _formatter.Serialize(ss, "dispose request listener from internal");

                var messages = ss.ToArray();

                var msgLength = messages.Length;

                listener.WriteByte((byte)msgLength);

                listener.Write(messages, 0, msgLength);
                listener.Flush();
            }
            listener.Close();

            semaphore.Release();
        }

        /// <summary>
        /// Delete the process-channel and evnet listener
        /// </summary>
        private void DisposeEventListener()
        {
            if (string.IsNullOrEmpty(_selfListener))
            {
                return;
            }

            // These are the same shutdown steps as for the request listener, applied to the event
            // pipe. In the order Dispose uses, the lock file is already gone, so the existence
            // check skips the delete.
            var semaphore = Semaphore.OpenExisting($"{_selfListener}_event_listener");
            semaphore.WaitOne();

            var listener = new NamedPipeClientStream(".", $"{_selfListener}_event_listener", PipeDirection.InOut);
            listener.Connect();

            _syncStream.Close();
            _syncStream.Dispose();

            if (File.Exists(SyncStreamFileSelf))
            {
                File.Delete(SyncStreamFileSelf);
            }

            using (MemoryStream ss = new MemoryStream())
            {
                _formatter.Serialize(ss, "dispose event listener from internal");

                var messages = ss.ToArray();

                var msgLength = messages.Length;

                listener.WriteByte((byte)msgLength);

                listener.Write(messages, 0, msgLength);
                listener.Flush();
            }
            listener.Close();

            semaphore.Release();
        }

        /// <summary>
        /// Creates an event listener.
        /// The created event listener receives requests sent from other processes.
        /// </summary>
        private void EventListener()
        {
            // Initial and maximum count are 1, and sending processes share the semaphore by name.
            // The pipe server allows a single instance, so one connection is served at a time.
            var semaphore = new Semaphore(1, 1, $"{_selfListener}_event_listener");
            var listener = new NamedPipeServerStream($"{_selfListener}_event_listener", PipeDirection.InOut, 1);

            Task.Run(() =>
            {
                while (true)
                {
                    // Blocks until a sender, or this connector's own dispose, connects.
                    listener.WaitForConnection();

                    try
                    {
                        var sizeBytes = new byte[1024];
                        // Reads the 4-byte length written by the senders; only the first 4 bytes
                        // of the buffer are used.
                        listener.Read(sizeBytes, 0, 4);
                        var size = BitConverter.ToInt32(sizeBytes, 0);

                        if (size > 0)
                        {
                            // ReadBytes reads up to size bytes and returns fewer only if the
                            // stream ends first.
                            var messages = new BinaryReader(listener).ReadBytes(size);

                            using (MemoryStream ss = new MemoryStream(messages))
                            {
                                // Only EventMessage payloads raise PopEventMessage. The handlers
                                // run on this listener task, so the next sender waits until all
                                // subscribers return.
                                if (_formatter.Deserialize(ss) is EventMessage eveMessage)
                                {
                                    PopEventMessage?.Invoke(eveMessage);
                                }
                            }
                        }
                    }
                    catch
                    {
                    }

                    // Each server stream serves a single client, so it is closed and a new one is
                    // created for the next sender, unless dispose has set the flag.
                    listener.Close();
                    listener.Dispose();

                    if (_isDisposed)
                    {
                        break;
                    }

                    listener = new NamedPipeServerStream($"{_selfListener}_event_listener", PipeDirection.InOut, 1);
                }

                // Taking and releasing the semaphore once waits for any sender still holding it
                // before the handle is closed.
                semaphore.WaitOne();
                semaphore.Release();
                semaphore.Close();
                semaphore.Dispose();
            });
        }

        /// <summary>
        /// Creates an request listener.
        /// The created event listener receives requests sent from other processes.
        /// </summary>
        private void RequestListener()
        {
            // Same setup as EventListener, but this pipe carries both incoming requests and the
            // responses to requests this connector sent.
            var semaphore = new Semaphore(1, 1, $"{_selfListener}_request_listener");
            var listener = new NamedPipeServerStream($"{_selfListener}_request_listener", PipeDirection.InOut, 1);

            Task.Run(() =>
            {
                while (true)
                {
                    listener.WaitForConnection();

                    try
                    {
                        var sizeBytes = new byte[1024];
                        listener.Read(sizeBytes, 0, 4);
                        var size = BitConverter.ToInt32(sizeBytes, 0);

                        if (size > 0)
                        {
                            var messages = new BinaryReader(listener).ReadBytes(size);

                            using (MemoryStream ss = new MemoryStream(messages))
                            {
                                // Dispatch is by runtime type: a request goes to the handler, and
                                // a response goes to the list read by the public request Push.
                                var messageObject = _formatter.Deserialize(ss);

                                if (messageObject is RequestMessage reqMessage)
                                {
                                    // The handler runs on its own task so a slow handler does not
                                    // hold up the pipe. With no subscriber or a null result
                                    // nothing is sent back, and the requester's wait ends by
                                    // timeout with null.
                                    Task.Run(() =>
                                    {
                                        var resMessage = this.PopRequestMessage?.Invoke(reqMessage);
                                        if (resMessage != null)
                                        {
                                            this.Push(resMessage);
                                        }
                                    });
                                }
                                else if (messageObject is ResponseMessage resMessage)
                                {
                                    // Locks the same list object the waiting Push locks, keeping
                                    // adds and scans apart.
                                    lock (_waitResMessages)
                                    {
                                        _waitResMessages.Add(resMessage);
                                    }
                                }
                            }
                        }
                    }
                    catch
                    {
                    }

                    listener.Close();
                    listener.Dispose();

                    if (_isDisposed)
                    {
                        break;
                    }

                    listener = new NamedPipeServerStream($"{_selfListener}_request_listener", PipeDirection.InOut, 1);
                }


                // As in EventListener, waits for any sender holding the semaphore before closing
                // it.
                semaphore.WaitOne();
                semaphore.Release();
                semaphore.Close();
                semaphore.Dispose();

                Thread.Sleep(1);
            });
        }

        /// <summary>
        /// Push response meseage.
        /// </summary>
        /// <param name="resMessage"></param>
        private void Push(ResponseMessage resMessage)
        {
            // The last name in the chain is the connector that sent the request here. For example,
            // "A;B" gives requester "B" and leaves "A" for the next hop back.
            var requestedByArray = resMessage._requestedBy.Split(';');

            var requeter = string.Empty;
            if (requestedByArray.Length > 0)
            {
                requeter = requestedByArray[requestedByArray.Length - 1];

                // Cutting the requester's length off the end and trimming ';' removes the last
                // entry: "A;B" becomes "A;" and then "A".
                var replaceRequestedBy = resMessage._requestedBy.Substring(0, resMessage._requestedBy.Length - requeter.Length);
                replaceRequestedBy = replaceRequestedBy.TrimEnd(';');

                resMessage._requestedBy = replaceRequestedBy;
            }

            // An empty last entry means the request came from a connector without a self name,
            // which has no listener to reply to.
            if (string.IsNullOrEmpty(requeter))
            {
                return;
            }

            var filePath = Path.Combine(Path.GetTempPath(), $"~{requeter}_listener.lock");
            // No lock file means the requester's connector is gone, so the response is dropped.
            if (!File.Exists(filePath))
            {
                return;
            }

            // Responses go to the requester's request pipe under the same semaphore turn-taking as
            // the public sends. Unlike those, neither the wait nor the connect has a timeout.
            var semaphore = Semaphore.OpenExisting($"{requeter}_request_listener");
            semaphore.WaitOne();

            var listener = new NamedPipeClientStream(".", $"{requeter}_request_listener", PipeDirection.InOut);
            listener.Connect();

            using (MemoryStream ss = new MemoryStream())
            {
                // Uses the same 4-byte length frame as the other sends, so the requester's
                // RequestListener can read it and file it under its Code.
                _formatter.Serialize(ss, resMessage);

                var messages = ss.ToArray();

                var msgLength = messages.Length;
                var msgLengthBytes = BitConverter.GetBytes(msgLength);

                listener.Write(msgLengthBytes, 0, msgLengthBytes.Length);
                listener.Write(messages, 0, msgLength);
                listener.Flush();
            }

            listener.Close();

            semaphore.Release();
        }
    }
}
