// Stand-in for the instrument: the supervisor's state (clients, sessions, state, devices, logs)
// and the table of request handlers, built on the project's own message classes (018). A handler
// is one line in a Register* method: On<XRequest>((call, request) => new XResponse(...)).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Brimeto.Core.CommonTypes;
using Brimeto.Core.Error;
using Brimeto.Core.Supervisor;
using Brimeto.Core.XnpProtocol;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Xnp.Instrument
{
    /// <summary>A request being answered: who sent it, to which device, with which FI header.</summary>
    public class Call
    {
        public InstrumentConnection Connection { get; set; }
        public Instrument.Client Client { get; set; }
        public Instrument.Device Device { get; set; }
        public FiHeader Header { get; set; }
    }

    /// <summary>Thrown by a handler to answer with an error status and a GenericError.</summary>
    public class InstrumentException : Exception
    {
        public RequestStatus Status { get; private set; }
        public byte Code { get; private set; }

        public InstrumentException(RequestStatus status, byte code, string message) : base(message)
        {
            Status = status;
            Code = code;
        }

        public InstrumentException(ProtocolErrorCode code, string message)
            : this(RequestStatus.ProtocolError, (byte)code, message)
        {
        }
    }

    public partial class Instrument
    {
        public const ushort SupervisorAddress = 0xFFFF;
        private const ushort FirstClientAddress = 0x0100;

        /// <summary>A device of the instrument, reachable at its XNP address.</summary>
        public class Device
        {
            public byte Type;
            public ushort Address;
            public uint Serial;
            public string Name;
            public VersionNumber Firmware;
            /// <summary>Root of the device's file areas.</summary>
            public string Folder;
            /// <summary>The device's temperature sensors (name, degrees Celsius).</summary>
            public readonly Dictionary<string, float> Temperatures = new Dictionary<string, float>();
        }

        /// <summary>A client known to the supervisor; kept while its link is down.</summary>
        public class Client
        {
            public ushort Address;
            public string Name;
            public bool Registered;
            public InstrumentAccessLevel AccessLevel;
            public readonly HashSet<byte> Subscriptions = new HashSet<byte>();
            public readonly HashSet<ushort> Devices = new HashSet<ushort>();
            public InstrumentConnection Connection;
            /// <summary>When the link was lost (Connection null).</summary>
            public DateTime LinkLostAt;
        }

        private class Session
        {
            public uint Id;
            public string Description;
            public uint Timeout;
            public readonly Dictionary<ushort, SessionClientType> Clients = new Dictionary<ushort, SessionClientType>();
        }

        private readonly object _lock = new object();
        private readonly Dictionary<int, Func<Call, BinaryReader, DeviceFuncBase>> _handlers =
            new Dictionary<int, Func<Call, BinaryReader, DeviceFuncBase>>();
        private readonly Dictionary<ushort, Client> _clients = new Dictionary<ushort, Client>();
        private readonly Dictionary<uint, Session> _sessions = new Dictionary<uint, Session>();
        private uint _nextSessionId = 1;

        public string Folder { get; private set; }
        public string InstrumentName { get; set; }
        public string ModelName { get; set; }
        public ushort ModelNumber { get; set; }
        public uint SerialNumber { get; set; }
        public string FirmwareVersion { get; set; }
        public ProtocolVersion Protocol { get; set; }
        public ProtocolVersion CoreProtocol { get; set; }
        public StateId State { get; private set; }
        public List<Device> Devices { get; private set; }

        /// <summary>Instrument clock: the difference to the host clock set by SetSystemTime.</summary>
        private TimeSpan _clockOffset = TimeSpan.Zero;

        public DateTime Now { get { return DateTime.UtcNow + _clockOffset; } }

        public Instrument(string folder)
        {
            Folder = Path.GetFullPath(folder);
            InstrumentName = "Stand-in instrument";
            ModelName = "XNP stand-in";
            ModelNumber = 1;
            SerialNumber = 0x1234;
            FirmwareVersion = "1.0.0.0";
            Protocol = new ProtocolVersion("S", (ushort)0);
            CoreProtocol = new ProtocolVersion("A", (ushort)0);
            State = StateId.Idle;
            Devices = new List<Device>
            {
                new Device { Type = (byte)Brimeto.Core.Core.DeviceType.Supervisor, Address = SupervisorAddress,
                    Serial = SerialNumber, Name = "Supervisor", Firmware = new VersionNumber(1u, 0u, 0u, 0u), Folder = Folder },
                // Two devices behind the supervisor (Sally device types Edm and Tilt), each with its own files and sensors.
                new Device { Type = 5, Address = 0x0005, Serial = SerialNumber + 1, Name = "Edm", Firmware = new VersionNumber(1u, 2u, 0u, 0u),
                    Folder = Path.Combine(Folder, "Edm") },
                new Device { Type = 17, Address = 0x0011, Serial = SerialNumber + 2, Name = "Tilt", Firmware = new VersionNumber(1u, 1u, 0u, 0u),
                    Folder = Path.Combine(Folder, "Tilt") }
            };
            var board = (float)BoardTemperature();
            Devices[1].Temperatures["Laser diode"] = board + 6.5f;
            Devices[1].Temperatures["Receiver"] = board + 2.0f;
            Devices[2].Temperatures["Sensor"] = board + 1.0f;

            RegisterSupervisor();
            RegisterFileTransfer();
            RegisterLogs();
            RegisterDiagnostics();
            RegisterDevices();
        }

        #region Dispatch

        private static int Key(byte interfaceId, byte messageId)
        {
            return (interfaceId << 8) | messageId;
        }

        /// <summary>Adds (or replaces) the handler of one request type.</summary>
        public void On<TRequest>(Func<Call, TRequest, DeviceFuncBase> handler) where TRequest : DeviceFuncBase, new()
        {
            var probe = new TRequest();
            _handlers[Key(probe.Func_InterfaceId, probe.Func_Id)] = (call, reader) =>
            {
                var request = new TRequest();
                if (reader.BaseStream.Position < reader.BaseStream.Length)
                {
                    request.ParseBinaryStream(reader, 1);
                }
                return handler(call, request);
            };
        }

        internal void HandleRequest(InstrumentConnection connection, ushort toAddress, FiHeader header, BinaryReader reader)
        {
            var responseHeader = new FiHeader(header.InterfaceId, FiMessageType.Response, header.MessageId, header.Timeout,
                header.CommandHandle, RequestStatus.Ok, (byte)0);
            DeviceFuncBase response = null;
            GenericError error = null;

            lock (_lock)
            {
                try
                {
                    Func<Call, BinaryReader, DeviceFuncBase> handler;
                    Client client;
                    _clients.TryGetValue(connection.Address, out client);
                    var device = Devices.FirstOrDefault(d => d.Address == toAddress);
                    if (device == null)
                    {
                        throw new InstrumentException(ProtocolErrorCode.DeviceNotRegistered, string.Format("No device at address {0}.", toAddress));
                    }
                    if (!_handlers.TryGetValue(Key(header.InterfaceId, header.MessageId), out handler))
                    {
                        throw new InstrumentException(ProtocolErrorCode.UnknownFunction,
                            string.Format("Function {0}:{1} is not supported.", (byte)header.InterfaceId, (byte)header.MessageId));
                    }
                    bool registering = header.InterfaceId == (byte)Brimeto.Core.Core.InterfaceId.Supervisor
                        && (header.MessageId == (byte)FunctionId.RegisterClientToSupervisor || header.MessageId == (byte)FunctionId.RegisterClientToSupervisor2);
                    if (!registering && (client == null || !client.Registered))
                    {
                        throw new InstrumentException(ProtocolErrorCode.ActorNotRegistered, "The client is not registered to the supervisor.");
                    }

                    response = handler(new Call { Connection = connection, Client = client, Device = device, Header = header }, reader);
                    Trace(device, string.Format("{0} from {1}", response != null ? response.Func_Name : "request", connection.Address));
                }
                catch (InstrumentException e)
                {
                    responseHeader.RequestStatus = e.Status;
                    error = new GenericError(e.Code, e.Message);
                }
                catch (Exception e)
                {
                    responseHeader.RequestStatus = RequestStatus.RuntimeError;
                    error = new GenericError((byte)RuntimeErrorCode.UnknownException, e.Message);
                }

                connection.SendFi(toAddress, responseHeader, w =>
                {
                    if (error != null) error.ToBinaryStream(w);
                    else if (response != null) response.ToBinaryStream(w);
                });
                RunAfterResponse();
            }
        }

        private readonly List<Action> _afterResponse = new List<Action>();

        /// <summary>Runs work (events) once the response of the current request is on its way.</summary>
        private void AfterResponse(Action action)
        {
            _afterResponse.Add(action);
        }

        private void RunAfterResponse()
        {
            var actions = _afterResponse.ToList();
            _afterResponse.Clear();
            foreach (var action in actions)
            {
                action();
            }
        }

        /// <summary>Sends a device event to one client.</summary>
        public void SendEvent(InstrumentConnection connection, ushort fromAddress, byte commandHandle, DeviceFuncBase data)
        {
            var header = new FiHeader(data.Func_InterfaceId, FiMessageType.DeviceEvent, data.Func_Id, (ushort)0,
                commandHandle, RequestStatus.Ok, (byte)0);
            connection.SendFi(fromAddress, header, data.ToBinaryStream);
        }

        /// <summary>Sends a supervisor event to every client with the link up that subscribed to it.</summary>
        public void Publish(SubscriptionType subscription, DeviceFuncBase data)
        {
            foreach (var client in _clients.Values.Where(c => c.Registered && c.Connection != null && c.Subscriptions.Contains((byte)subscription)).ToList())
            {
                SendEvent(client.Connection, SupervisorAddress, 0, data);
            }
        }

        #endregion

        #region Router

        internal ushort AddToRouterTable(InstrumentConnection connection, ushort wanted)
        {
            lock (_lock)
            {
                Client client;
                ushort address = wanted;
                // A returning client gets its old address back when no live link holds it.
                if (address == 0 || (_clients.TryGetValue(address, out client) && client.Connection != null && client.Connection != connection))
                {
                    address = FirstClientAddress;
                    while (_clients.ContainsKey(address))
                    {
                        address++;
                    }
                }

                if (!_clients.TryGetValue(address, out client))
                {
                    client = new Client { Address = address };
                    _clients[address] = client;
                }
                client.Connection = connection;
                return address;
            }
        }

        internal void RemoveFromRouterTable(InstrumentConnection connection)
        {
            lock (_lock)
            {
                Client client;
                if (_clients.TryGetValue(connection.Address, out client) && client.Connection == connection)
                {
                    _clients.Remove(connection.Address);
                    foreach (var session in _sessions.Values)
                    {
                        session.Clients.Remove(connection.Address);
                    }
                }
            }
        }

        /// <summary>The link dropped: the client stays known (its session too) until it returns.</summary>
        internal void LinkLost(InstrumentConnection connection)
        {
            lock (_lock)
            {
                Client client;
                if (_clients.TryGetValue(connection.Address, out client) && client.Connection == connection)
                {
                    client.Connection = null;
                    client.LinkLostAt = DateTime.UtcNow;
                    ServiceLog(Severity.Info, string.Format("Link to client {0} lost", client.Name));
                }
            }
        }

        #endregion
    }
}
