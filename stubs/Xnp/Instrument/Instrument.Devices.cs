// Stand-in for the instrument: Prepare (connect in one step), variables kept by the supervisor,
// the 1-wire bus (no 1-wire parts are fitted) and the serial tunnel, whose port has a loopback
// plug: what a client writes to it comes back as data out.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Brimeto.Core.CommonTypes;
using Brimeto.Core.InstrumentConnect;
using Brimeto.Core.OneWireManagement;
using Brimeto.Core.Serial;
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

            // No 1-wire parts are fitted, so the cache is empty and nothing is missing.
            On<ReadOneWireCache_Request>((call, r) => new ReadOneWireCache_Response(new TArray<OneWireCacheData>(), new TArray<TU64>()));
            On<ClearOneWireCache_Request>((call, r) => new ClearOneWireCache_Response());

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

        private ushort Category(ushort id)
        {
            ushort category;
            return _variableCategories.TryGetValue(id, out category) ? category : (ushort)0;
        }

        /// <summary>Ids of the set variables of a category; category 0 lists them all.</summary>
        private TArray<TU16> IdList(Dictionary<ushort, StoredVariable> store, ushort category)
        {
            return new TArray<TU16>(store.Keys.Where(id => category == 0 || Category(id) == category).OrderBy(id => id).Select(id => (TU16)id).ToArray());
        }
    }
}
