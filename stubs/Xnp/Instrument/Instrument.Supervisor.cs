// Stand-in for the instrument: supervisor requests (registration, unlock, PIN/PUK, subscriptions,
// sessions, state, devices, instrument info, capabilities, clock, USB power).
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Core.CommonTypes;
using Brimeto.Core.CoreCommon;
using Brimeto.Core.Error;
using Brimeto.Core.Supervisor;
using Brimeto.Core.SupervisorDiagnostic;
using Brimeto.Core.SupervisorManagement;
using Brimeto.Core.XnpProtocol;
using Brimeto.Types;

namespace Brimeto.Xnp.Instrument
{
    public partial class Instrument
    {
        /// <summary>PIN of the instrument; null when PIN/PUK protection is off.</summary>
        public string Pin { get; set; }
        public string Puk { get; set; }
        private const byte PinTries = 3;
        private byte _pinTriesRemaining = PinTries;
        private bool _pinUnlocked;
        private bool _pukRequired;

        /// <summary>The oldest firmware package the instrument may be downgraded to.</summary>
        public PackageVersion LowestAllowedFirmware { get; set; } = new PackageVersion("", 1u, 0u, 0u);

        /// <summary>Hub chains whose USB ports are powered off.</summary>
        public readonly HashSet<uint> UsbPortsOff = new HashSet<uint>();

        private readonly Random _random = new Random();
        private readonly Dictionary<ushort, uint> _unlockChallenges = new Dictionary<ushort, uint>();

        /// <summary>Capabilities the supervisor reports: (type, id, name, status).</summary>
        public readonly List<CapabilityV2> Capabilities = new List<CapabilityV2>();

        private void RegisterSupervisor()
        {
            var reporter = new DeviceInstance(Devices[0].Type, Devices[0].Serial);
            Action<CapabilityType, CapabilityId> cap = (type, id) => Capabilities.Add(new CapabilityV2(type, (ushort)id,
                CapabilityStatus.Ok, CapabilityStatus.Ok, CapabilityStatus.Ok, id.ToString(), "1", Devices[0].Serial.ToString(),
                new TArray<TU16>(), reporter));
            cap(CapabilityType.FuncOperSummary, CapabilityId.MainOperationalSummary);
            cap(CapabilityType.Functional, CapabilityId.FuncSession);
            cap(CapabilityType.Functional, CapabilityId.FuncMaintenanceService);
            cap(CapabilityType.Functional, CapabilityId.FuncRtc);
            cap(CapabilityType.Internal, CapabilityId.InterServiceLog);

            On<RegisterClientToSupervisor2_Request>((call, r) => new RegisterClientToSupervisor2_Response(
                Register(call, r.ClientName), new DeviceInstance(Devices[0].Type, Devices[0].Serial), Info(call.Client),
                new TArray<ClientInfo>(_clients.Values.Where(c => c != call.Client && c.Registered && c.Name == call.Client.Name).Select(Info).ToArray())));
            On<RegisterClientToSupervisor_Request>((call, r) =>
            {
                Register(call, r.ClientName);
                return new RegisterClientToSupervisor_Response(SerialNumber);
            });
            On<UnregisterClientFromSupervisor_Request>((call, r) =>
            {
                call.Client.Registered = false;
                foreach (var session in _sessions.Values.ToList()) Leave(session, call.Client.Address);
                return new UnregisterClientFromSupervisor_Response();
            });

            // The rule turning the challenge into a key is the instrument maker's: the stand-in
            // grants the level asked for.
            On<GetUnlockAccessCode_Request>((call, r) =>
            {
                var challenge = (uint)_random.Next(1, int.MaxValue);
                _unlockChallenges[call.Client.Address] = challenge;
                return new GetUnlockAccessCode_Response(challenge);
            });
            On<UnlockAccessLevel_Request>((call, r) =>
            {
                call.Client.AccessLevel = r.RequestedLevel;
                ServiceLog(Severity.Info, string.Format("Client {0} unlocked access level {1}", call.Client.Name, r.RequestedLevel));
                return new UnlockAccessLevel_Response();
            });

            On<GetPinPukStatus_Request>((call, r) => new GetPinPukStatus_Response(PinStatus, _pinTriesRemaining));
            On<TryUnlockWithPin_Request>((call, r) =>
            {
                if (PinStatus != PinPukStatus.PinUnlockRequired)
                    throw new InstrumentException(ProtocolErrorCode.InstrumentPinPukLocked, "No PIN is asked for.");
                bool ok = (string)r.Code == Pin;
                _pinTriesRemaining = ok ? PinTries : (byte)(_pinTriesRemaining - 1);
                _pinUnlocked = ok;
                _pukRequired = _pinTriesRemaining == 0;
                return new TryUnlockWithPin_Response(ok, _pinTriesRemaining);
            });
            On<UnlockWithPuk_Request>((call, r) =>
            {
                if (Puk == null || (string)r.Code != Puk)
                    throw new InstrumentException(ProtocolErrorCode.InvalidPukCode, "Wrong PUK.");
                _pukRequired = false;
                _pinTriesRemaining = PinTries;
                _pinUnlocked = true;
                return new UnlockWithPuk_Response();
            });

            On<Subscribe_Request>((call, r) =>
            {
                if (r.Command == SubscriptionCommand.Unsubscribe) call.Client.Subscriptions.Remove(r.Subscription);
                else call.Client.Subscriptions.Add(r.Subscription);
                return new Subscribe_Response();
            });

            On<CreateSession_Request>((call, r) =>
            {
                ExpireSessions();
                var own = _sessions.Values.FirstOrDefault(s => s.Clients.ContainsKey(call.Client.Address));
                if (own != null) return new CreateSession_Response(own.Id);
                var other = _sessions.Values.FirstOrDefault();
                if (other != null)
                    throw new InstrumentException(ProtocolErrorCode.SessionLockedBySomeoneElse, string.Format("Session \"{0}\" is in use.", other.Description));
                var session = new Session { Id = _nextSessionId++, Description = r.SessionDescription, Timeout = r.SessionTimeout };
                session.Clients[call.Client.Address] = SessionClientType.Owner;
                _sessions[session.Id] = session;
                return new CreateSession_Response(session.Id);
            });
            On<ResumeSession_Request>((call, r) =>
            {
                var session = FindSession(r.SessionId);
                if (!session.Clients.ContainsKey(call.Client.Address))
                    throw new InstrumentException(ProtocolErrorCode.SessionDoesNotExist, "The client is not in this session.");
                return new ResumeSession_Response();
            });
            On<JoinSession_Request>((call, r) =>
            {
                FindSession(r.SessionId).Clients[call.Client.Address] = SessionClientType.UserJoin;
                return new JoinSession_Response();
            });
            On<TryTerminateSession_Request>((call, r) =>
            {
                _sessions.Remove(FindSession(r.SessionId).Id);
                return new TryTerminateSession_Response();
            });
            On<AbandonSession_Request>((call, r) =>
            {
                Leave(FindSession(r.SessionId), call.Client.Address);
                return new AbandonSession_Response();
            });
            On<GetSessionInfo_Request>((call, r) =>
            {
                var session = _sessions.Values.FirstOrDefault(s => s.Clients.ContainsKey(call.Client.Address)) ?? _sessions.Values.FirstOrDefault();
                if (session == null) throw new InstrumentException(ProtocolErrorCode.SessionDoesNotExist, "There is no session.");
                return new GetSessionInfo_Response(new SessionInfo(session.Id, session.Description, new TArray<SessionClient>(
                    session.Clients.Where(c => _clients.ContainsKey(c.Key)).Select(c => new SessionClient(Info(_clients[c.Key]), c.Value,
                        session.Timeout, _clients[c.Key].Connection == null)).ToArray())));
            });

            On<GetState_Request>((call, r) => new GetState_Response((byte)State));
            On<SetState_Request>((call, r) =>
            {
                if (r.TargetState == StateId.None || !Enum.IsDefined(typeof(StateId), r.TargetState))
                    throw new InstrumentException(ProtocolErrorCode.StateNotSupported, string.Format("State {0} is not supported.", r.TargetState));
                if (r.ExpectedState != StateId.None && r.ExpectedState != State)
                    throw new InstrumentException(ProtocolErrorCode.IllegalStateChange, string.Format("The state is {0}, not {1}.", State, r.ExpectedState));
                SetState(r.TargetState);
                return new SetState_Response();
            });

            On<GetDeviceInfo_Request>((call, r) => new GetDeviceInfo_Response(new TArray<DeviceInfo>(FindDevices(r.DeviceType, r.DeviceAddress, r.DeviceSerial)
                .Select(d => new DeviceInfo(d.Type, d.Address, d.Serial, d.Name,
                    new TArray<TU16>(_clients.Values.Where(c => c.Devices.Contains(d.Address)).Select(c => (TU16)c.Address).ToArray()))).ToArray())));
            On<RegisterClientToDevice_Request>((call, r) =>
            {
                var device = FindDevices(r.TargetDeviceActorType, r.TargetDeviceAddress, r.TargetDeviceSerial).FirstOrDefault();
                if (device == null) throw new InstrumentException(ProtocolErrorCode.DeviceNotRegistered, "No such device.");
                call.Client.Devices.Add(device.Address);
                ServiceLog(device, Severity.Info, string.Format("Client {0} registered", call.Client.Name));
                return new RegisterClientToDevice_Response(device.Address, device.Serial, device.Name);
            });
            On<UnregisterClientFromDevice_Request>((call, r) =>
            {
                call.Client.Devices.Remove(r.DeviceAddress);
                return new UnregisterClientFromDevice_Response();
            });
            On<GetClientInfo_Request>((call, r) => new GetClientInfo_Response(new TArray<ClientInfo>(
                _clients.Values.Where(c => c.Registered && (r.ClientAddress == 0 || c.Address == r.ClientAddress)).Select(Info).ToArray())));

            On<GetInstrumentInfo_Request>((call, r) => new GetInstrumentInfo_Response(FirmwareVersion, InstrumentName, ModelName, ModelNumber, SerialNumber));
            On<GetDeviceFirmwareVersions_Request>((call, r) => new GetDeviceFirmwareVersions_Response(new TArray<DeviceFirmwareVersion>(
                Devices.Select(d => new DeviceFirmwareVersion(d.Type, d.Serial, d.Name, d.Firmware)).ToArray())));
            On<GetLowestAllowedFwVersion_Request>((call, r) => new GetLowestAllowedFwVersion_Response(LowestAllowedFirmware));
            On<GetProtocolVersions_Request>((call, r) => new GetProtocolVersions_Response(new TArray<ProtocolVersion>(new[] { Protocol, CoreProtocol })));

            On<GetCapabilitiesV2_Request>((call, r) => new GetCapabilitiesV2_Response(
                new TArray<CapabilityListV2>(new[] { new CapabilityListV2(Devices[0].Serial, Devices[0].Type, new TArray<CapabilityV2>(Capabilities.ToArray())) }),
                new TArray<CapabilityV2>(Capabilities.Where(c => c.Valid == CapabilityStatus.Ok).ToArray())));
            On<GetCapabilitiesEx_Request>((call, r) => new GetCapabilitiesEx_Response(new TArray<CapabilityV2>(Capabilities
                .Where(c => c.Type == r.Type && (r.CapIds == null || r.CapIds.Length == 0 || r.CapIds.Any(id => (ushort)id == (ushort)c.Id))
                            && (!r.Actual || c.Valid == CapabilityStatus.Ok)).ToArray())));

            On<GetSystemTime_Request>((call, r) =>
            {
                var now = Now;
                return new GetSystemTime_Response(ToSyncTime(now), (uint)now.Year, (uint)now.Month, (uint)now.DayOfWeek, (uint)now.Day,
                    (uint)now.Hour, (uint)now.Minute, (uint)now.Second, (uint)now.Millisecond);
            });
            On<SetSystemTime_Request>((call, r) =>
            {
                _clockOffset = FromSyncTime(r.SystemTime) - DateTime.UtcNow;
                ServiceLog(Severity.Info, "System time set");
                return new SetSystemTime_Response();
            });
            On<GetNextServiceDate_Request>((call, r) => new GetNextServiceDate_Response(ToSyncTime(Now.Date.AddYears(1))));
            On<SetUsbPortsPower_Request>((call, r) =>
            {
                if (r.PowerOn) UsbPortsOff.Remove(r.HubChain);
                else UsbPortsOff.Add(r.HubChain);
                return new SetUsbPortsPower_Response();
            });
        }

        private PinPukStatus PinStatus
        {
            get
            {
                if (Pin == null) return PinPukStatus.Disabled;
                if (_pukRequired) return PinPukStatus.PukUnlockRequired;
                return _pinUnlocked ? PinPukStatus.Unlocked : PinPukStatus.PinUnlockRequired;
            }
        }

        /// <summary>Registers the calling client; the flags tell a returning client what the supervisor still knows.</summary>
        private ClientRegisterErrorFlags Register(Call call, string name)
        {
            var client = call.Client ?? (call.Client = _clients[call.Connection.Address]);
            var flags = ClientRegisterErrorFlags.None;
            if (client.Name != null)
            {
                flags |= ClientRegisterErrorFlags.AlreadyRegistered | ClientRegisterErrorFlags.SameAddess;
                if (client.Name == name) flags |= ClientRegisterErrorFlags.SameName;
                if (client.AccessLevel != InstrumentAccessLevel.None) flags |= ClientRegisterErrorFlags.Unlocked;
            }
            if (Pin != null)
            {
                flags |= ClientRegisterErrorFlags.PinPukEnabled;
                if (PinStatus == PinPukStatus.PinUnlockRequired) flags |= ClientRegisterErrorFlags.PinLocked;
                if (PinStatus == PinPukStatus.PukUnlockRequired) flags |= ClientRegisterErrorFlags.PukLocked;
            }
            client.Name = name;
            client.Registered = true;
            ServiceLog(Severity.Info, string.Format("Client {0} registered at address {1}", name, client.Address));
            return flags;
        }

        private static ClientInfo Info(Client client)
        {
            return new ClientInfo(client.Address, client.Name ?? "", client.AccessLevel,
                new TArray<TU16>(client.Devices.Select(d => (TU16)d).ToArray()));
        }

        private Session FindSession(uint id)
        {
            Session session;
            if (!_sessions.TryGetValue(id, out session))
                throw new InstrumentException(ProtocolErrorCode.SessionDoesNotExist, string.Format("Session {0} does not exist.", id));
            return session;
        }

        /// <summary>
        /// Ends the sessions none of whose clients has had a link for the session's timeout
        /// (seconds), as with a client that went away without leaving.
        /// </summary>
        private void ExpireSessions()
        {
            foreach (var session in _sessions.Values.ToList())
            {
                if (session.Clients.Keys.All(a => !_clients.ContainsKey(a) || (_clients[a].Connection == null
                        && (DateTime.UtcNow - _clients[a].LinkLostAt).TotalSeconds >= session.Timeout)))
                    _sessions.Remove(session.Id);
            }
        }

        /// <summary>A client leaves a session; the session ends with its owner.</summary>
        private void Leave(Session session, ushort address)
        {
            SessionClientType type;
            if (session.Clients.TryGetValue(address, out type))
            {
                session.Clients.Remove(address);
                if (type == SessionClientType.Owner || session.Clients.Count == 0) _sessions.Remove(session.Id);
            }
        }

        private IEnumerable<Device> FindDevices(byte type, ushort address, uint serial)
        {
            return Devices.Where(d => (type == 0 || d.Type == type) && (address == 0 || d.Address == address) && (serial == 0 || d.Serial == serial));
        }

        /// <summary>Changes the state and tells the subscribers, after the current response.</summary>
        public void SetState(StateId state)
        {
            var from = State;
            State = state;
            ServiceLog(Severity.Info, string.Format("State {0} -> {1}", from, state));
            AfterResponse(() => Publish(SubscriptionType.StateChange, new StateChange_Event(from, state, StateChangeEventReason.Internal)));
        }

        public static TSyncTime ToSyncTime(DateTime utc)
        {
            long fileTime = utc.ToFileTimeUtc();
            return new TSyncTime((uint)(fileTime & 0xFFFFFFFF), (uint)(fileTime >> 32));
        }

        public static DateTime FromSyncTime(TSyncTime time)
        {
            return DateTime.FromFileTimeUtc((long)(uint)time.High << 32 | (uint)time.Low);
        }
    }
}
