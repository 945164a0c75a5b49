using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Timers;
using Timer = System.Timers.Timer;

namespace Brimeto.Xnp.Common.HelpClasses
{
    /// <summary>
    /// Payload of Discover: Name falls back to the sender's address when LOCATION carries no name
    /// part, UUID holds the whole NT or USN header value, and SourceIf is the adapter matched by
    /// the receiving socket's IPv4 index.
    /// </summary>
    public class DiscoverArgs : EventArgs
    {
        public string Name { get; set; }
        public IPEndPoint RemoteEP { get; set; }
        public string UUID { get; set; }
        public string GenerationId { get; set; }
        public NetworkInterface SourceIf { get; set; }
    }

    /// <summary>
    /// Payload of AdapterChanged; either array is null when the matching list given to
    /// Fire_AdapterChanged was null.
    /// </summary>
    public class AdapterArgs : EventArgs
    {
        public NetworkInterface[] Added { get; set; }
        public NetworkInterface[] Removed { get; set; }
    }

    public class InstrumentFinder
    {
        public const string SurveyUUID = "urn:brimeto-com:device:survey";
        public const string MaintainUUID = "urn:brimeto-com:device:maintain";

        /// <summary>
        /// One repeat timer per search target, keyed by the target string; the dictionary is also
        /// the lock for creating, retiring and closing timers.
        /// </summary>
        private readonly Dictionary<string, MyTimer> _timers = new Dictionary<string, MyTimer>();
        public event EventHandler<DiscoverArgs> Discover;
        public event EventHandler<AdapterArgs> AdapterChanged;
        /// <summary>
        /// Interface types passed to AdapterHelper.FilterNetworkInferfaces on every scan; changes
        /// take effect at the next scan.
        /// </summary>
        public List<NetworkInterfaceType> IncludeList { get; private set; }
        public List<NetworkInterfaceType> ExcludeList { get; private set; }
        /// <summary>
        /// Search targets added through AddSearch. Each gets its own M-SEARCH, and incoming NT or
        /// USN headers must match one of them. With none registered, nothing is sent or reported;
        /// duplicates are not filtered.
        /// </summary>
        private readonly List<string> _searches = new List<string>();
        private readonly IPAddress _ssdpBroadcastIp = IPAddress.Parse("239.255.255.250");
        /// <summary>
        /// One entry per configured adapter address. It is locked while sending, checking, adding
        /// and closing, since searches also run from timer threads.
        /// </summary>
        private readonly List<CommSocket> _commSocks = new List<CommSocket>();
        /// <summary>
        /// Last filtered adapter set. Each new scan is compared against it, and it maps a receive
        /// socket's IPv4 index back to its adapter; it is guarded by _lockCurrentInterfaces because
        /// receive callbacks read it.
        /// </summary>
        private NetworkInterface[] _currentInterfaces;
        private readonly object _lockCurrentInterfaces = new object();

        /// <summary>
        /// When true, every adapter reconfiguration ends with Search(true, 6, 4000).
        /// </summary>
        public bool AutoSearch { get { return _autoSearch; } set { _autoSearch = value; } }
        private bool _autoSearch = true;

        /// <summary>
        /// With autoInit false, IncludeList and ExcludeList can be filled before Init runs the
        /// first scan.
        /// </summary>
        public InstrumentFinder(bool autoInit)
        {
            IncludeList = new List<NetworkInterfaceType>();
            ExcludeList = new List<NetworkInterfaceType>();
            if (autoInit)
            {
                Init();
            }
            
        }
        public InstrumentFinder() : this(true)
        {
            
        }

        /// <summary>
        /// The first scan passes null added and removed lists and raises no AdapterChanged event.
        /// </summary>
        public void Init()
        {
            NetworkChange.NetworkAddressChanged += this.OnAddressChangedCallback;
            DoAddressChanged(null, null);
        }

        /// <summary>
        /// Unsubscribing first keeps new address-change notifications from rebuilding sockets.
        /// Closing the sockets then ends their receive chains, and every repeat timer is detached,
        /// stopped and disposed under the timer lock.
        /// </summary>
        public void Close()
        {
            NetworkChange.NetworkAddressChanged -= this.OnAddressChangedCallback;
            CloseSockets();
            lock (_timers)
            {
                foreach (var myTimer in _timers.Values)
                {
                    myTimer.Elapsed -= OnTimerElapsed;
                    myTimer.Stop();
                    myTimer.Close();
                    myTimer.Dispose();
                }
                _timers.Clear();
            }
        }

        /// <summary>
        /// Raises AdapterChanged on every notification, even when the scan failed or found the
        /// filtered set unchanged; the lists then hold whatever DoAddressChanged filled in.
        /// </summary>
        protected void OnAddressChangedCallback(object sender, EventArgs e)
        {
            var added = new List<NetworkInterface>();
            var removed = new List<NetworkInterface>();

            DoAddressChanged(added, removed);
            Fire_AdapterChanged(added, removed);

        }

        /// <summary>
        /// Rescans adapters under _lockCurrentInterfaces and returns early, keeping the current
        /// sockets, when enumeration throws or AdapterHelper.GetDiff returns false; otherwise it
        /// stores the new set and rebuilds sockets outside the lock.
        /// </summary>
        private void DoAddressChanged(List<NetworkInterface> added, List<NetworkInterface> removed)
        {
            NetworkInterface[] ifs;
            lock (_lockCurrentInterfaces)
            {
                try
                {
                    ifs = AdapterHelper.FilterNetworkInferfaces(NetworkInterface.GetAllNetworkInterfaces(), IncludeList.ToArray(), ExcludeList.ToArray());
                }
                catch (Exception)
                {
                    return;
                }
                if (!AdapterHelper.GetDiff(ifs, _currentInterfaces, added, removed))
                {
                    return;
                }
                _currentInterfaces = ifs;
            }
            // Every socket is closed, including those of adapters that stayed, and each adapter in
            // the new set is configured again after a 100 ms pause.
            CloseSockets();
            Thread.Sleep(100);
            if (ifs.Length > 0)
            {
                foreach (var networkInterface in ifs)
                {
                    // A failed adapter is only logged; the remaining adapters are still configured
                    // and the search still starts.
                    if (!Config(networkInterface))
                    {
                        Console.WriteLine("   Failed to config Adapter! {0}({1}) is {2}", networkInterface.Name, networkInterface.Description, networkInterface.OperationalStatus);
                    }
                }
                if (_autoSearch)
                {
                    // Starts a new search for each registered target: one immediate send, plus a
                    // timer that resends every 4 s.
                    Search(true, 6, 4000);
                }
            }
        }

        public void AddSearch(string searchUuid)
        {
            _searches.Add(searchUuid);
        }

        /// <summary>
        /// True if any "::"-separated segment of uuid matches refUuid, ignoring case. For example
        /// "uuid:abc::urn:brimeto-com:device:survey" matches SurveyUUID.
        /// </summary>
        public static bool IsUUID(string uuid, string refUuid)
        {
            var uuids = uuid.Split(new []{"::"}, StringSplitOptions.RemoveEmptyEntries);
            if (uuids.Length == 0)
            {
                return false;
            }
            {
                foreach (var loopUuid in uuids)
                {
                    if (loopUuid.Equals(refUuid, StringComparison.InvariantCultureIgnoreCase))
                    {
                        return true;
                    }
                }                
            }
            return false;
        }

        /// <summary>
        /// Refreshes this target's repeat timer under the timer lock, then sends one M-SEARCH from
        /// every send socket; the send happens on every call, whether it comes from a new search or
        /// a timer tick.
        /// </summary>
        private void Search(bool isNewSearch, int repeatCount, int repeatDelayMs, string uuid)
        {
            lock(_timers)
            {
                MyTimer timer;
                if (_timers.TryGetValue(uuid, out timer))
                {
                    // Each call that finds a timer counts one tick. Example with MaxCount 6: ticks
                    // 1 to 5 test 6 < 2 up to 6 < 6, all false; tick 6 tests 6 < 7, true, so the
                    // timer is retired while that tick still sends, giving 7 sends counting the
                    // first.
                    var isElapsed = timer.MaxCount < (++timer.CurrentCount) + 1;
                    Trace.WriteLine(string.Format("Search({0}, {1}, TimerId={2}, isElapsed={3}, Count={4})", repeatCount,
                                               repeatDelayMs, timer.Id, isElapsed, timer.CurrentCount));
                    // A new search also drops a running timer for the same target, so repeated
                    // calls restart the count instead of stacking timers.
                    if (isElapsed || isNewSearch)
                    {
                        _timers.Remove(timer.Key);
                        timer.Elapsed -= OnTimerElapsed;
                        timer.Stop();
                        timer.Close();
                        timer.Dispose();
                    }
                }
                // Only a new search with repeatCount above 1 gets a timer. Timer ticks pass 0 and
                // never create one, and a repeatCount of 1 or less sends exactly once.
                if (isNewSearch && repeatCount > 1)
                {
                    var newTimer = new MyTimer
                        {
                            AutoReset = true,
                            Interval = repeatDelayMs,
                            Enabled = true,
                            CurrentCount = 0,
                            MaxCount = repeatCount,
                            Key = uuid
                        };
                    newTimer.Elapsed += OnTimerElapsed;
                    newTimer.Start();
                    _timers.Add(uuid, newTimer);
                }
            }

            lock (_commSocks)
            {
                var sb = new StringBuilder();
                sb.AppendFormat("M-SEARCH * HTTP/1.1\r\n");
                sb.AppendFormat("HOST: {0}:{1}\r\n", "239.255.255.250", 1900);
                sb.AppendFormat("MAN: \"ssdp:discover\"\r\n");
                sb.AppendFormat("ST: {0}\r\n", uuid);
                sb.AppendFormat("MX: {0}\r\n", 3);

                var requestBytes = Encoding.ASCII.GetBytes(sb.ToString());

                var remoteEP = new IPEndPoint(_ssdpBroadcastIp, 1900);
                foreach (var commSocket in _commSocks)
                {
                    // Send request
                    try
                    {
                        // Sending from SockOut makes unicast replies return to its ephemeral port,
                        // where its own receive chain picks them up.
                        var length = commSocket.SockOut.SendTo(requestBytes, remoteEP);
                        if (length == 0)
                        {
                            // A failed send on one adapter is only logged, and the loop goes on to
                            // the remaining sockets.
                            Console.WriteLine("Failed to send Search from {0}->{1}", commSocket.Ip, remoteEP);
                        }
                    }
                    catch (SocketException e)
                    {
                        Console.WriteLine("SendTo failed with SocketException in InstrumentFinder::Search -> " + e.Message);
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine("SendTo failed with Exception in InstrumentFinder::Search -> " + ex.Message);
                    }
                }
            }
        }

        /// <summary>
        /// Runs a search for each registered target; with none registered it does nothing.
        /// </summary>
        public void Search(bool newSearch, int repeatCount, int repeatDelayMs)
        {
            foreach (var search in _searches)
            {
                Search(newSearch, repeatCount, repeatDelayMs, search);
            }
        }

        /// <summary>
        /// Starts a new search with MaxCount 5 and 3 s spacing: one send now plus five timer ticks.
        /// </summary>
        public void Search()
        {
            Search(true, 5, 3000);
        }

        /// <summary>
        /// Ticks of a System.Timers.Timer arrive on thread-pool threads. Each tick resends only the
        /// target in the timer's Key, and isNewSearch false lets Search count the tick and retire
        /// the timer when done.
        /// </summary>
        private void OnTimerElapsed(object sender, ElapsedEventArgs e)
        {
            var timer = sender as MyTimer;
            if (timer != null)
            {
                Search(false, 0, 0, timer.Key);
            }
        }

        /// <summary>
        /// Timer that carries the tick count, the limit and the target key; Id is a running number
        /// from a static counter and appears only in trace output.
        /// </summary>
        public class MyTimer : Timer
        {
            private static int _gMyTimerIds;

            public MyTimer()
                : base()
            {
                this.Id = _gMyTimerIds = 1 + _gMyTimerIds;
            }

            public int MaxCount { get; set; }
            public int CurrentCount { get; set; }
            public string Key { get; set; }
            public int Id { get; private set; }
        }

        /// <summary>
        /// Socket pair for one adapter address. SockIn receives multicast on port 1900, and SockOut
        /// sends searches and receives their replies; SockIn's getter is private, so only Close
        /// reads it.
        /// </summary>
        class CommSocket
        {
            public MySocket SockIn { private get; set; }
            public MySocket SockOut { get; set; }
            public NetworkInterface NetIf { get; set; }
            public IPAddress Ip { get; set; }
            public int IpV4Index { get; set; }

            /// <summary>
            /// Closing each socket ends its pending BeginReceive, and nulling it makes a second
            /// Close do nothing.
            /// </summary>
            public void Close()
            {
                if (SockIn != null)
                {
                    SockIn.Close();
                    SockIn = null;
                }
                if (SockOut != null)
                {
                    SockOut.Close();
                    SockOut = null;
                }
            }
        }

        /// <summary>
        /// Socket that records its disposal, so OnSSDP can skip EndReceive on a socket that is
        /// already closed.
        /// </summary>
        private class MySocket : Socket
        {
            private bool _disposed;

            public MySocket(AddressFamily addressFamily, SocketType socketType, ProtocolType protocolType)
                : base(addressFamily, socketType, protocolType)
            {
            }

            public bool IsDisposed { get { return _disposed; } }


            protected override void Dispose(bool disposing)
            {
                _disposed = true;
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// Per-socket receive state: every re-armed receive reuses the 2048-byte buffer, and
        /// IpV4Index lets the callback find the socket's adapter.
        /// </summary>
        private class MyState
        {
            private readonly byte[] _buffer = new byte[2048];

            public byte[] Buffer { get { return _buffer; } }
            public int BufferSize { get { return _buffer.Length; } }
            public int IpV4Index { get; set; }
            public MySocket Sock { get; set; }
        }

        /// <summary>
        /// Completion callback of every BeginReceive. It handles one datagram, re-arms the same
        /// receive with the same state and returns. Any exception, including the one raised once
        /// the socket is closed, falls through to closing the socket, which ends that socket's
        /// chain.
        /// </summary>
        public void OnSSDP(IAsyncResult asyncResult)
        {
            if (asyncResult == null)
            {
                return;
            }
            var state = asyncResult.AsyncState as MyState;
            if (state != null)
            {
                try
                {
                    if (!state.Sock.IsDisposed)
                    {
                        var dataSize = state.Sock.EndReceive(asyncResult);
                        NetworkInterface netIf;
                        lock (_lockCurrentInterfaces)
                        {
                            // The adapter is looked up for each datagram, so SourceIf follows the
                            // interface set current at receive time.
                            netIf = AdapterHelper.GetNetIf(state.IpV4Index, _currentInterfaces);
                        }
                        OnSsdpRecieved(state.Buffer, dataSize, netIf);
                        state.Sock.BeginReceive(state.Buffer, 0, state.BufferSize, SocketFlags.None, OnSSDP, state);
                        return;
                    }
                }
                catch (ObjectDisposedException)
                {
                }
                catch (SocketException)
                {
                }
                catch (Exception)
                {
                }

                state.Sock.Close();
            }
        }

        /// <summary>
        /// Ignores sizes of 0 or -1, decodes the rest as ASCII, splits it into non-empty lines and
        /// routes by the first line: a line starting with HTTP is a search reply and one starting
        /// with NOTIFY is an announcement; anything else, such as other hosts' M-SEARCH requests,
        /// is dropped.
        /// </summary>
        void OnSsdpRecieved(byte[] buffer, int dataSize, NetworkInterface netIf)
        {
            if (dataSize == 0 || dataSize == -1)
            {
                return;
            }
            try
            {
                var msg = Encoding.ASCII.GetString(buffer, 0, dataSize);
                var parts = msg.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
                if (parts.Length > 0)
                {
                    if (parts[0].StartsWith("http", StringComparison.InvariantCultureIgnoreCase))
                    {
                        OnSsdpResponse(parts, netIf);
                    }
                    else if (parts[0].StartsWith("notify", StringComparison.InvariantCultureIgnoreCase))
                    {
                        OnSsdpNotify(parts, netIf);
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions from parsing or from Discover handlers are logged here and not
                // rethrown, so OnSSDP still re-arms the receive.
                Console.WriteLine("Exception in InstrumentFinder::OnSsdpRecieved -> " + ex);
            }
        }

        /// <summary>
        /// Returns the text after the first colon of the first line that starts with part, ignoring
        /// case, trimmed of spaces, tabs and colons; for example, LOCATION: x|y yields x|y. As a
        /// prefix test, the first matching line in message order wins; lines with no colon past
        /// index 1 are skipped, and no match gives an empty string.
        /// </summary>
        private string GetValue(string[] parts, string part)
        {
            foreach (var p in parts)
            {
                if (p.StartsWith(part, StringComparison.InvariantCultureIgnoreCase))
                {
                    var firstPos = p.IndexOf(':', 0);
                    if (firstPos > 1)
                    {
                        return p.Substring(firstPos+1).Trim(' ', '\t', ':');
                    }
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// True when any ::-separated segment of the header value equals any entry in uuids,
        /// ignoring case; for example, a value uuid:x::T matches a registered T. A missing header
        /// or an empty uuids array gives false.
        /// </summary>
        private bool VerifyUuid(string[] parts, string part, string[] uuids)
        {
            var nt = GetValue(parts, part);
            if (string.IsNullOrEmpty(nt))
            {
                return false;
            }
            foreach (var uuid in uuids)
            {
                var nts = nt.Split(new[] {"::"}, StringSplitOptions.RemoveEmptyEntries);
                if (nts.Length > 0)
                {
                    foreach (var s in nts)
                    {
                        if (s.Equals(uuid, StringComparison.InvariantCultureIgnoreCase))
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Handles an announcement. The NT header must name a registered target, then the LOCATION
        /// value is split on | into endpoint, name and generation id. Only the first piece is
        /// required, and a null endpoint from ParseEp drops the message. Only FormatException is
        /// caught here; other exceptions reach OnSsdpRecieved.
        /// </summary>
        protected virtual void OnSsdpNotify(string[] parts, NetworkInterface netIf)
        {
            try
            {
                if (!VerifyUuid(parts, "NT", _searches.ToArray()))
                {
                    return;
                }
                var url = GetValue(parts, "NT");
                var loc = GetValue(parts, "LOCATION");
                if (!string.IsNullOrEmpty(loc))
                {
                    var locs = loc.Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
                    if (locs.Length > 0)
                    {
                        var remoteEP = AdapterHelper.ParseEp(locs[0]);
                        if (remoteEP != null)
                        {
                            // The full NT value, not the matched segment, becomes
                            // DiscoverArgs.UUID.
                            Fire_SsdpEvent(GetName(locs), remoteEP, url, GetGenerationId(locs), netIf);
                        }
                    }
                }
            }
            catch (FormatException ex)
            {
                Console.WriteLine("FormatException in InstrumentFinder::OnSsdpNotify -> " + ex);
            }
        }

        /// <summary>
        /// Third | piece of LOCATION, or null when it is absent or empty.
        /// </summary>
        private string GetGenerationId(string[] parts)
        {
            if (parts == null)
            {
                return null;
            }
            if (parts.Length < 3)
            {
                return null;
            }
            if (string.IsNullOrEmpty(parts[2]))
            {
                return null;
            }
            return parts[2];
        }

        /// <summary>
        /// Second | piece of LOCATION, or null when it is absent or empty, in which case
        /// Fire_SsdpEvent substitutes the sender's address.
        /// </summary>
        private string GetName(string[] parts)
        {
            if (parts == null)
            {
                return null;
            }
            if (parts.Length < 2)
            {
                return null;
            }
            if (string.IsNullOrEmpty(parts[1]))
            {
                return null;
            }
            return parts[1];
        }

        /// <summary>
        /// Same flow as OnSsdpNotify, except that a search reply names its target in USN instead of
        /// NT.
        /// </summary>
        protected virtual void OnSsdpResponse(string[] parts, NetworkInterface netIf)
        {
            try
            {
                if (!VerifyUuid(parts, "USN", _searches.ToArray()))
                {
                    return;
                }
                var url = GetValue(parts, "USN");
                var loc = GetValue(parts, "LOCATION"); 
                if (!string.IsNullOrEmpty(loc))
                {
                    var locs = loc.Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
                    if (locs.Length > 0)
                    {
                        var remoteEP = AdapterHelper.ParseEp(locs[0]);
                        if (remoteEP != null)
                        {
                            Fire_SsdpEvent(GetName(locs),remoteEP, url, GetGenerationId(locs), netIf);
                        }
                    }
                }
            }
            catch (FormatException ex)
            {
                Console.WriteLine("FormatException in InstrumentFinder::OnSsdpResponse -> " + ex);
            }
        }

        /// <summary>
        /// Copies the handler to a local before the null check, so a concurrent unsubscribe cannot
        /// null it between the check and the call.
        /// </summary>
        protected void Fire_AdapterChanged(List<NetworkInterface> added, List<NetworkInterface> removed)
        {
            var e = AdapterChanged;
            if (e != null)
            {
                e(this, new AdapterArgs
                    {
                        Added = added != null ? added.ToArray() : null,
                        Removed = removed != null ? removed.ToArray() : null
                    });
            }
        }

        /// <summary>
        /// Does nothing without subscribers; otherwise it fills a missing name with the endpoint's
        /// IP address text and raises Discover on the receive callback's thread.
        /// </summary>
        protected void Fire_SsdpEvent(string name, IPEndPoint remoteEp, string uuid, string generationId, NetworkInterface netIf)
        {
            var e = Discover;
            if (e != null)
            {
                if (string.IsNullOrEmpty(name))
                {
                    name = remoteEp.Address.ToString();
                }
                e(this, new DiscoverArgs
                {
                    Name = name,
                    RemoteEP = remoteEp,
                    UUID = uuid,
                    GenerationId = generationId,
                    SourceIf = netIf
                });
            }
        }

        /// <summary>
        /// Binds a non-blocking UDP socket to the adapter's own address with address reuse allowed,
        /// so other listeners on the host can share port 1900, and starts its receive chain. Group
        /// membership is added later by Config. Failures are logged and return null so Config can
        /// retry.
        /// </summary>
        private MySocket ConfigIn(IPAddress ipAddress, int port, int ipV4Index)
        {
            try
            {
                var sock = new MySocket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp)
                {
                    Blocking = false,
                    MulticastLoopback = false,
                    ExclusiveAddressUse = false,
                    EnableBroadcast = false
                };
                sock.SetSocketOption(
                    SocketOptionLevel.Socket,
                    SocketOptionName.ReuseAddress,
                    1);
                sock.Bind(new IPEndPoint(ipAddress, port));
                var state = new MyState()
                    {
                        Sock = sock,
                        IpV4Index = ipV4Index
                    };
                sock.BeginReceive(state.Buffer, 0, state.BufferSize, SocketFlags.None, OnSSDP, state);
                return sock;
            }
            catch (SocketException e)
            {
                Console.WriteLine("SocketException in InstrumentFinder::ConfigIn -> " + e.Message);
            }
            catch (Exception ex)
            {
                Console.WriteLine("Exception in InstrumentFinder::ConfigIn -> " + ex.Message);
            }

            return null;
        }

        /// <summary>
        /// Builds the send socket: broadcast enabled, a multicast TTL of 2 to limit how many
        /// routers searches cross, outgoing multicast pinned to this adapter's address, and binding
        /// to that address. It also starts a receive chain for search replies, and failures return
        /// null.
        /// </summary>
        private MySocket ConfigOut(IPAddress ipAddress, int port, int ipV4Index)
        {
            try
            {
                var sock = new MySocket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp)
                {
                    Blocking = false,
                    MulticastLoopback = false,
                    ExclusiveAddressUse = false,
                    EnableBroadcast = true
                };
                sock.SetSocketOption(
                    SocketOptionLevel.Socket,
                    SocketOptionName.ReuseAddress, 
                    1);

                sock.SetSocketOption(
                    SocketOptionLevel.IP,
                    SocketOptionName.MulticastTimeToLive,
                    2);

                sock.SetSocketOption(
                    SocketOptionLevel.IP, 
                    SocketOptionName.AddMembership,
                    new MulticastOption(_ssdpBroadcastIp));

                sock.SetSocketOption(
                    SocketOptionLevel.IP, 
                    SocketOptionName.MulticastInterface, 
                    ipAddress.GetAddressBytes());

                sock.Bind(new IPEndPoint(ipAddress, port));

                var state = new MyState
                {
                    Sock = sock,
                    IpV4Index = ipV4Index
                };
                sock.BeginReceive(state.Buffer, 0, state.BufferSize, SocketFlags.None, OnSSDP, state);

                return sock;
            }
            catch (SocketException e)
            {
                Console.WriteLine("SocketException in InstrumentFinder::ConfigOut -> " + e.Message);
            }
            catch (Exception ex)
            {
                Console.WriteLine("Exception in InstrumentFinder::ConfigOut -> " + ex.Message);
            }

            return null;
        }

        /// <summary>
        /// Sets up one adapter and returns true once it has a socket pair. It refuses tunnel and
        /// loopback adapters, adapters without IP properties or an IPv4 address, and addresses
        /// whose text starts with 169, which are logged as auto IP. An address that already has a
        /// CommSocket counts as done, so a second call does not duplicate sockets.
        /// </summary>
        protected bool Config(NetworkInterface netIf)
        {
            var methodName = MethodBase.GetCurrentMethod().Name;
            try
            {
                if (netIf.NetworkInterfaceType == NetworkInterfaceType.Tunnel || netIf.NetworkInterfaceType == NetworkInterfaceType.Loopback)
                {
                    return false;
                }

                var ipProp = netIf.GetIPProperties();
                if (ipProp == null)
                {
                    return false;
                }

                var ipAddress = AdapterHelper.GetIpV4(ipProp.UnicastAddresses);
                if (ipAddress == null)
                {
                    return false;
                }

                if (ipAddress.ToString().StartsWith("169"))
                {
                    Console.WriteLine("{0} Ignoring socket setup on AUTO IP address {1}", methodName, ipAddress);
                    return false;
                }
                var ipAddr = ipAddress.GetAddressBytes();

                lock (_commSocks)
                {
                    foreach (var s in _commSocks)
                    {
                        if (AdapterHelper.IsEqualBytes(ipAddr, s.Ip.GetAddressBytes()))
                        {
                            return true;
                        }
                    }
                }

                var ipV4Index = AdapterHelper.GetIpV4Index(netIf);

                // Each socket gets up to five attempts with a 1 s pause after every failure, the
                // last one included, so an adapter that keeps failing blocks the calling thread
                // for about 5 s per socket.
                var steps = 0;
                MySocket sockIn = null;
                while (steps++ < 5)
                {
                    sockIn = this.ConfigIn(ipAddress, 1900, ipV4Index);
                    if (sockIn != null)
                    {
                        break;
                    }
                    Thread.Sleep(1000);
                }
                if (sockIn == null)
                {
                    Console.WriteLine("{0} Failed to create socket for recieve on ip {1}!", methodName, ipAddress);
                    return false;
                }

                steps = 0;
                MySocket sockOut = null;
                while (steps++ < 5)
                {
                    // Port 0 lets the system pick the send socket's port, which is where search
                    // replies arrive.
                    sockOut = this.ConfigOut(ipAddress, 0, ipV4Index);
                    if (sockOut != null)
                    {
                        break;
                    }
                    Thread.Sleep(1000);
                }
                if (sockOut == null)
                {
                    Console.WriteLine("{0} Failed to create socket for send on ip {1}!", methodName, ipAddress);
                    return false;
                }

                /*
                * A sender does not need to join the multicast 
                * group. The join is only relevant for recipients 
                * of multicast messages.
                */                
                sockIn.SetSocketOption(
                    SocketOptionLevel.IP,
                    SocketOptionName.AddMembership,
                    new MulticastOption(_ssdpBroadcastIp, ipV4Index));
                // The pair is registered only after both sockets exist and sockIn has joined the
                // group on this adapter's interface index, so Search only ever sees complete
                // entries.
                lock (_commSocks)
                {
                    _commSocks.Add(new CommSocket
                        {
                            SockIn = sockIn,
                            SockOut = sockOut,
                            NetIf = netIf,
                            Ip = ipAddress,
                            IpV4Index = ipV4Index
                        });
                }
            }
            catch (SocketException e)
            {
                Console.WriteLine("{0} SocketException in InstrumentFinder::Config -> {1}", methodName, e.Message);
                return false;
            }
            catch (Exception ex)
            {
                Console.WriteLine("{0} Exception in InstrumentFinder::Config -> {1}", methodName, ex.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Closing ends every socket's receive chain, and the cleared list leaves Search nothing to
        /// send from until adapters are configured again.
        /// </summary>
        protected void CloseSockets()
        {
            lock (_commSocks)
            {
                foreach (var s in _commSocks)
                {
                    s.Close();
                }
                _commSocks.Clear();
            }
        }
    }
}
