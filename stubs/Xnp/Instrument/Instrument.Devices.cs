// Stand-in for the instrument: Prepare (connect in one step), variables kept by the supervisor
// (with the production data written at the factory),
// the 1-wire bus (two boards with memory chips, and the cache the supervisor takes of it at start)
// and the serial tunnel, whose port has a loopback plug: what a client writes to it comes back as
// data out.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Brimeto.Core.CommonTypes;
using Brimeto.Core.InstrumentConnect;
using Brimeto.Core.OneWireManagement;
using Brimeto.Core.Serial;
using Brimeto.Core.Error;
using Brimeto.Core.Supervisor;
using Brimeto.Core.SupervisorDiagnostic;
using Brimeto.Core.Variables;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Xnp.Instrument
{
    public partial class Instrument
    {
        private class StoredVariable
        {
            public TVariable Variable;
            public DateTime Stored;
        }

        private readonly Dictionary<ushort, StoredVariable> _persistent = new Dictionary<ushort, StoredVariable>();
        private readonly Dictionary<ushort, StoredVariable> _temporary = new Dictionary<ushort, StoredVariable>();
        private readonly Dictionary<ushort, ushort> _variableCategories = new Dictionary<ushort, ushort>();
        private readonly Dictionary<int, Action<Call, BinaryReader>> _eventHandlers = new Dictionary<int, Action<Call, BinaryReader>>();
        private readonly Dictionary<byte, ushort> _openPorts = new Dictionary<byte, ushort>();

        /// <summary>The 1-wire parts on the bus now: address and 144-byte memory image.</summary>
        public readonly List<OWireData> OneWireBus = new List<OWireData>();
        /// <summary>What the bus held when the supervisor last scanned it; null once cleared.</summary>
        private List<OneWireCacheData> _oneWireCache;
        public OneWireBusStatusFlags OneWireBusStatus { get; set; }

        /// <summary>Adds the handler of one client event type.</summary>
        public void OnEvent<TEvent>(Action<Call, TEvent> handler) where TEvent : DeviceFuncBase, new()
        {
            var probe = new TEvent();
            _eventHandlers[Key(probe.Func_InterfaceId, probe.Func_Id)] = (call, reader) =>
            {
                var data = new TEvent();
                data.ParseBinaryStream(reader, 1);
                handler(call, data);
            };
        }

        internal void HandleClientEvent(InstrumentConnection connection, ushort toAddress, Brimeto.Core.XnpProtocol.FiHeader header, BinaryReader reader)
        {
            lock (_lock)
            {
                Action<Call, BinaryReader> handler;
                Client client;
                var device = Devices.FirstOrDefault(d => d.Address == toAddress);
                if (device == null || !_clients.TryGetValue(connection.Address, out client) || !client.Registered
                    || !_eventHandlers.TryGetValue(Key(header.InterfaceId, header.MessageId), out handler))
                {
                    return;
                }
                handler(new Call { Connection = connection, Client = client, Device = device, Header = header }, reader);
            }
        }

        private void RegisterDevices()
        {
            // Categories of the variables the core protocol defines, for the id lists.
            foreach (var type in typeof(TVariable).Assembly.GetTypes().Where(t => typeof(VariableType).IsAssignableFrom(t) && !t.IsAbstract
                                                                                 && t.GetConstructor(Type.EmptyTypes) != null))
            {
                var variable = (VariableType)Activator.CreateInstance(type);
                _variableCategories[variable.Variable_Id] = variable.Category;
            }

            On<Prepare_Request>((call, r) =>
            {
                for (int bit = 0; bit < 8; bit++)
                {
                    if ((r.Subscriptions & (1u << bit)) != 0) call.Client.Subscriptions.Add(FlagToSubscription[bit]);
                }
                var status = PrepareStatus.Ok;
                ExpireSessions();
                var session = _sessions.Values.FirstOrDefault(s => s.Clients.ContainsKey(call.Client.Address));
                if (session == null && _sessions.Count > 0) status = PrepareStatus.AnotherSessionInUse;
                else if (session == null)
                {
                    session = new Session { Id = _nextSessionId++, Description = r.ClientId, Timeout = r.SessionTimeOut };
                    session.Clients[call.Client.Address] = SessionClientType.Owner;
                    _sessions[session.Id] = session;
                }
                var devices = new List<DeviceHandlerInfo>();
                foreach (var wanted in r.Devices ?? new DeviceInstance[0])
                {
                    var device = FindDevices(wanted.Type, 0, wanted.Serial).FirstOrDefault();
                    if (device == null)
                    {
                        status = PrepareStatus.MissingDevice;
                        continue;
                    }
                    call.Client.Devices.Add(device.Address);
                    devices.Add(new DeviceHandlerInfo(new DeviceInstance(device.Type, device.Serial), (uint)device.Address, (byte)State));
                }
                if (status == PrepareStatus.Ok && State != r.TargetState) SetState(r.TargetState);
                var info = session == null ? new SessionInfo() : new SessionInfo(session.Id, session.Description, new TArray<SessionClient>());
                var complete = new PrepareComplete_Event(status, info, r.ClientId, status == PrepareStatus.Ok ? r.TargetState : State,
                    new TArray<DeviceHandlerInfo>(devices.ToArray()));
                AfterResponse(() => SendEvent(call.Connection, SupervisorAddress, call.Header.CommandHandle, complete));
                return new Prepare_Response { MaxPrepareDuration = 1000u };
            });

            // Production data is written at the factory; it is both a persistent and a temporary variable.
            var production = new ProductionData(new TStringA("P" + SerialNumber.ToString("D6")), new TBool(false));
            VarStore(_persistent, new[] { AsVariable(production) });
            VarStore(_temporary, new[] { AsVariable(production) });

            On<PVarGet_Request>((call, r) => VarGet(_persistent, r.VariableId, (t, c, v) => new PVarGet_Response(t, c, v)));
            On<PVarStore_Request>((call, r) =>
            {
                VarStore(_persistent, r.VariableList);
                return new PVarStore_Response();
            });
            On<PVarClear_Request>((call, r) =>
            {
                foreach (var id in r.VariableIdList) _persistent.Remove(id);
                return new PVarClear_Response();
            });
            On<PVarGetIdList_Request>((call, r) => new PVarGetIdList_Response(IdList(_persistent, r.Category)));
            On<TVarGet_Request>((call, r) => VarGet(_temporary, r.VariableId, (t, c, v) => new TVarGet_Response(t, c, v)));
            On<TVarCommit_Request>((call, r) =>
            {
                VarStore(_temporary, r.VariableList);
                return new TVarCommit_Response();
            });
            On<TVarGetIdList_Request>((call, r) => new TVarGetIdList_Response(IdList(_temporary, r.Category)));
            On<PtVarCommit_Request>((call, r) =>
            {
                VarStore(_persistent, r.VariableList);
                VarStore(_temporary, r.VariableList);
                return new PtVarCommit_Response();
            });
            On<PtVarClearCommit_Request>((call, r) =>
            {
                foreach (var id in r.VariableIdList)
                {
                    _persistent.Remove(id);
                    _temporary.Remove(id);
                }
                return new PtVarClearCommit_Response();
            });

            OneWireBus.Add(OneWirePart(0x000001A2B3C4D52DUL, 53210001u, SerialNumber + 1, "EDMBD", new DateTime(2024, 3, 7)));
            OneWireBus.Add(OneWirePart(0x000001A2B3C4D62DUL, 53220004u, SerialNumber + 2, "TILT", new DateTime(2024, 4, 2)));
            _oneWireCache = OneWireBus.Select((p, i) => new OneWireCacheData(p.Address, p.Data, (uint)i)).ToList();

            // Parts cached at the scan but gone from the bus are reported missing.
            On<ReadOneWireCache_Request>((call, r) =>
            {
                if (_oneWireCache == null)
                    throw new InstrumentException(Brimeto.Core.XnpProtocol.RequestStatus.RuntimeError, (byte)RuntimeErrorCode.OneWireReadFailed, "No 1-wire cache.");
                return new ReadOneWireCache_Response(new TArray<OneWireCacheData>(_oneWireCache.ToArray()), new TArray<TU64>(_oneWireCache
                    .Where(c => OneWireBus.All(p => (ulong)p.Address != (ulong)c.Address)).Select(c => c.Address).ToArray()));
            });
            On<ClearOneWireCache_Request>((call, r) =>
            {
                _oneWireCache = null;
                return new ClearOneWireCache_Response();
            });
            On<ClearOwireCache_Request>((call, r) =>
            {
                _oneWireCache = null;
                return new ClearOwireCache_Response(true);
            });
            On<ReadAllOwire_Request>((call, r) => new ReadAllOwire_Response(new TArray<OWireData>(OneWireBus.ToArray())));
            On<GetOwireBusStatusAtScan_Request>((call, r) => new GetOwireBusStatusAtScan_Response(OneWireBusStatus));

            On<Open_Request>((call, r) =>
            {
                _openPorts[r.Port] = 0;
                return new Open_Response();
            });
            On<Close_Request>((call, r) =>
            {
                if (!_openPorts.Remove(r.Port))
                    throw new InstrumentException(Brimeto.Core.Error.ProtocolErrorCode.ParameterOutOfRange, string.Format("Port {0} is not open.", (byte)r.Port));
                return new Close_Response();
            });
            OnEvent<DataIn_Event>((call, e) =>
            {
                ushort sequence;
                if (!_openPorts.TryGetValue(e.Port, out sequence)) return;
                _openPorts[e.Port] = (ushort)(sequence + 1);
                SendEvent(call.Connection, call.Device.Address, call.Header.CommandHandle, new DataOut_Event(e.Port, sequence, e.Data));
            });
        }

        /// <summary>SubscriptionFlag bit n (Prepare) as the SubscriptionType Subscribe uses.</summary>
        private static readonly byte[] FlagToSubscription =
        {
            (byte)SubscriptionType.Network, (byte)SubscriptionType.Trace, (byte)SubscriptionType.Log, (byte)SubscriptionType.DeviceStateChange,
            (byte)SubscriptionType.Server, (byte)SubscriptionType.StateChange, (byte)SubscriptionType.Session, (byte)SubscriptionType.PowerChange
        };

        private readonly DateTime _started = DateTime.UtcNow;

        /// <summary>Variables the supervisor keeps up to date itself: its running time in minutes.</summary>
        private VariableType LiveVariable(ushort id)
        {
            var minutes = (uint)(DateTime.UtcNow - _started).TotalMinutes;
            var counters = new SystemTimeCounters(minutes, minutes);
            return id == counters.Variable_Id ? counters : null;
        }

        private DeviceFuncBase VarGet(Dictionary<ushort, StoredVariable> store, ushort id, Func<TSyncTime, TU16, TVariable, DeviceFuncBase> response)
        {
            StoredVariable stored;
            var live = LiveVariable(id);
            if (live != null && !store.ContainsKey(id))
            {
                var data = new MemoryStream();
                live.ToBinaryStream(new BinaryWriter(data));
                return response(ToSyncTime(Now), live.Category, new TVariable(live.Func_InterfaceId, id, new TBlob(data.ToArray())));
            }
            if (!store.TryGetValue(id, out stored))
                throw new InstrumentException(Brimeto.Core.XnpProtocol.RequestStatus.RuntimeError, (byte)Brimeto.Core.Error.RuntimeErrorCode.ParameterOutOfRange,
                    string.Format("Variable {0} is not set.", id));
            return response(ToSyncTime(stored.Stored), Category(id), stored.Variable);
        }

        private void VarStore(Dictionary<ushort, StoredVariable> store, IEnumerable<TVariable> variables)
        {
            foreach (var variable in variables ?? new TVariable[0])
            {
                store[variable.Id] = new StoredVariable { Variable = variable, Stored = Now };
            }
        }

        private static TVariable AsVariable(VariableType variable)
        {
            return new TVariable(variable.Func_InterfaceId, variable.Variable_Id, new TBlob(Bytes(variable)));
        }

        /// <summary>
        /// Memory image of a 1-wire part (format B): flags and format, serial (BCD), manufacturing
        /// date, maker, name, board revisions and part number (BCD).
        /// </summary>
        public static OWireData OneWirePart(ulong address, uint partNumber, uint serial, string name, DateTime made)
        {
            Func<int, byte> bcd = v => (byte)((v / 10 % 10) << 4 | v % 10);
            var data = new byte[144];
            data[0] = 0x81;
            for (int i = 0; i < 3; i++) data[1 + i] = bcd((int)(serial / (uint)Math.Pow(100, i) % 100));
            data[5] = (byte)(made.Day % 10 << 4);
            data[6] = (byte)(made.Month % 10 << 4 | made.Day / 10);
            data[7] = bcd(made.Year % 100);
            System.Text.Encoding.ASCII.GetBytes("STANDIN").CopyTo(data, 8);
            System.Text.Encoding.ASCII.GetBytes(name.PadRight(5, '\0').Substring(0, 5)).CopyTo(data, 19);
            data[24] = bcd(2); data[25] = (byte)'A'; data[26] = bcd(1); data[27] = (byte)'B';
            for (int i = 0; i < 4; i++) data[28 + i] = bcd((int)(partNumber / (uint)Math.Pow(100, i) % 100));
            return new OWireData(address, new TBlob(data));
        }

        private ushort Category(ushort id)
        {
            ushort category;
            return _variableCategories.TryGetValue(id, out category) ? category : (ushort)0;
        }

        /// <summary>
        /// Ids of the set (and the live) variables in the categories of a mask
        /// (VariableCategory bits); 0 and All (0xFFFF) list them all.
        /// </summary>
        private TArray<TU16> IdList(Dictionary<ushort, StoredVariable> store, ushort category)
        {
            var live = new SystemTimeCounters().Variable_Id;
            return new TArray<TU16>(store.Keys.Concat(new[] { live }).Distinct()
                .Where(id => category == 0 || category == 0xFFFF || (Category(id) & category) != 0).OrderBy(id => id).Select(id => (TU16)id).ToArray());
        }
    }
}
