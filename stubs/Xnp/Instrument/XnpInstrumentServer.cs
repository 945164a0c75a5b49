// Stand-in for the instrument: the TCP side of a surveying instrument's supervisor, framed with
// the project's own XNP headers (018 Brimeto.Core.XnpProtocol). It talks to the stand-in native
// XnpClient library (stubs/Xnp/XnpClient/xnpclient.c, whose top comment gives the wire format).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Brimeto.Core.XnpProtocol;
using Brimeto.Types;

namespace Brimeto.Xnp.Instrument
{
    /// <summary>
    /// Listens on a TCP port and serves one <see cref="Instrument"/> to every client that connects.
    /// Start(port 0) picks a free port, read back from Port.
    /// </summary>
    public class XnpInstrumentServer : IDisposable
    {
        private readonly TcpListener _listener;
        private readonly List<InstrumentConnection> _connections = new List<InstrumentConnection>();
        private Thread _acceptThread;
        private volatile bool _stopping;

        public Instrument Instrument { get; private set; }

        public int Port { get { return ((IPEndPoint)_listener.LocalEndpoint).Port; } }

        public XnpInstrumentServer(Instrument instrument, IPAddress address, int port)
        {
            Instrument = instrument;
            _listener = new TcpListener(address, port);
        }

        /// <summary>Serves the files of servedFolder on 127.0.0.1:port (0 = any free port).</summary>
        public static XnpInstrumentServer Start(string servedFolder, int port)
        {
            var server = new XnpInstrumentServer(new Instrument(servedFolder), IPAddress.Loopback, port);
            server.Start();
            return server;
        }

        public void Start()
        {
            _listener.Start();
            _acceptThread = new Thread(AcceptLoop) { IsBackground = true, Name = "XnpInstrument accept" };
            _acceptThread.Start();
        }

        private void AcceptLoop()
        {
            while (!_stopping)
            {
                TcpClient client;
                try
                {
                    client = _listener.AcceptTcpClient();
                }
                catch (Exception)
                {
                    if (_stopping) return;
                    continue;
                }

                client.NoDelay = true;
                var connection = new InstrumentConnection(Instrument, client);
                lock (_connections)
                {
                    _connections.Add(connection);
                }
                connection.Start();
            }
        }

        /// <summary>Drops every link, as an instrument that is switched off.</summary>
        public void Stop()
        {
            _stopping = true;
            _listener.Stop();
            lock (_connections)
            {
                foreach (var connection in _connections)
                {
                    connection.Close();
                }
                _connections.Clear();
            }
        }

        public void Dispose()
        {
            Stop();
        }
    }

    /// <summary>
    /// One client link: reads frames, gives the router an address, passes FI requests to the
    /// instrument and writes responses and events back.
    /// </summary>
    public class InstrumentConnection
    {
        private const byte KeyA = 0x4D;
        private const byte KeyB = 0x53;
        private const int XnpHeaderSize = 14;

        private readonly Instrument _instrument;
        private readonly TcpClient _client;
        private readonly Stream _stream;
        private readonly object _writeLock = new object();
        private ushort _counter;

        public ushort Address { get; private set; }

        public InstrumentConnection(Instrument instrument, TcpClient client)
        {
            _instrument = instrument;
            _client = client;
            _stream = client.GetStream();
        }

        public void Start()
        {
            new Thread(ReadLoop) { IsBackground = true, Name = "XnpInstrument link" }.Start();
        }

        public void Close()
        {
            try
            {
                _client.Close();
            }
            catch (Exception)
            {
            }
        }

        private void ReadLoop()
        {
            var reader = new BinaryReader(_stream);
            try
            {
                while (true)
                {
                    var tcpHeader = new TcpHeader();
                    tcpHeader.ParseBinaryStream(reader, 1);
                    if ((byte)tcpHeader.M_CKeyA != KeyA || (byte)tcpHeader.M_CKeyB != KeyB)
                    {
                        break;
                    }

                    var type = (TcpMessageType)(byte)tcpHeader.M_CType;
                    if (type == TcpMessageType.Ctrl)
                    {
                        if (!OnControl((TcpCmdMessage)reader.ReadByte()))
                        {
                            break;
                        }
                    }
                    else if (type == TcpMessageType.Xnp)
                    {
                        var header = new XnpHeader();
                        header.ParseBinaryStream(reader, 1);
                        var body = reader.ReadBytes((ushort)header.PackageSize - XnpHeaderSize);
                        if (body.Length != (ushort)header.PackageSize - XnpHeaderSize)
                        {
                            break;
                        }

                        // A package whose checksum does not add up is dropped, as the XNP layer does.
                        if (Checksum(header, body) == (uint)header.Checksum)
                        {
                            OnPackage(header, body);
                        }
                    }
                    else
                    {
                        break;
                    }
                }
            }
            catch (Exception)
            {
                // the link is gone
            }

            Close();
            _instrument.LinkLost(this);
        }

        private bool OnControl(TcpCmdMessage command)
        {
            switch (command)
            {
                case TcpCmdMessage.WhoAreYou:
                    var version = _instrument.Protocol;
                    WriteFrame(TcpMessageType.Ctrl, w =>
                    {
                        w.Write((byte)TcpCmdMessage.Greet);
                        version.ToBinaryStream(w);
                    });
                    return true;
                case TcpCmdMessage.LinkOk:
                    WriteFrame(TcpMessageType.Ctrl, w => w.Write((byte)TcpCmdMessage.LinkOk));
                    return true;
                case TcpCmdMessage.Goodbye:
                    return false;
                default:
                    return true;
            }
        }

        private void OnPackage(XnpHeader header, byte[] body)
        {
            var reader = new BinaryReader(new MemoryStream(body));
            if (header.Type == PackageType.Router)
            {
                var message = new RouterMessage();
                message.ParseBinaryStream(reader, 1);
                if (message.RouterPackageId == RouterPackageId.AddToRouterTable)
                {
                    Address = _instrument.AddToRouterTable(this, message.Address);
                    var id = Address != 0 ? RouterPackageId.AddToRouterTableAck : RouterPackageId.AddToRouterTableNack;
                    WritePackage(PackageType.Router, 0, new RouterMessage(id, Address, (byte)0).ToBinaryStream);
                }
                else if (message.RouterPackageId == RouterPackageId.RemoveFromRouterTable)
                {
                    WritePackage(PackageType.Router, 0, new RouterMessage(RouterPackageId.RemoveFromRouterTabelAck, Address, (byte)0).ToBinaryStream);
                    _instrument.RemoveFromRouterTable(this);
                }
                return;
            }

            var fiHeader = new FiHeader();
            fiHeader.ParseBinaryStream(reader, 1);
            if (fiHeader.DataOffset > 0)
            {
                reader.BaseStream.Position += (byte)fiHeader.DataOffset;
            }

            if (fiHeader.MessageType == FiMessageType.Request)
            {
                _instrument.HandleRequest(this, (ushort)header.ToAddress, fiHeader, reader);
            }
            else if (fiHeader.MessageType == FiMessageType.ClientEvent)
            {
                _instrument.HandleClientEvent(this, (ushort)header.ToAddress, fiHeader, reader);
            }
        }

        /// <summary>Writes an FI message (response or device event) from a device to this client.</summary>
        public void SendFi(ushort fromAddress, FiHeader fiHeader, Action<BinaryWriter> writeData)
        {
            WritePackage(PackageType.Xnp, fromAddress, w =>
            {
                fiHeader.ToBinaryStream(w);
                writeData(w);
            });
        }

        private void WritePackage(PackageType type, ushort fromAddress, Action<BinaryWriter> writeBody)
        {
            var bodyStream = new MemoryStream();
            writeBody(new BinaryWriter(bodyStream));
            var body = bodyStream.ToArray();

            lock (_writeLock)
            {
                ushort counter = 0;
                if (type == PackageType.Xnp)
                {
                    _counter = (ushort)(_counter == 0xFFFF ? 1 : _counter + 1);
                    counter = _counter;
                }

                var header = new XnpHeader(new TU8((byte)0), type, Address, fromAddress,
                    (ushort)(XnpHeaderSize + body.Length), counter, 0u);
                header.Checksum = Checksum(header, body);
                WriteFrame(TcpMessageType.Xnp, w =>
                {
                    header.ToBinaryStream(w);
                    w.Write(body);
                });
            }
        }

        private void WriteFrame(TcpMessageType type, Action<BinaryWriter> writeBody)
        {
            var frame = new MemoryStream();
            var writer = new BinaryWriter(frame);
            new TcpHeader(new TU8(KeyA), new TU8(KeyB), new TU8((byte)type), new TU8((byte)0)).ToBinaryStream(writer);
            writeBody(writer);
            var bytes = frame.ToArray();
            lock (_writeLock)
            {
                try
                {
                    _stream.Write(bytes, 0, bytes.Length);
                }
                catch (Exception)
                {
                    Close();
                }
            }
        }

        /// <summary>Sum of all package bytes, the checksum field counted as zero.</summary>
        private static uint Checksum(XnpHeader header, byte[] body)
        {
            var copy = new XnpHeader(header.CoreVersion, header.Type, header.ToAddress, header.FromAddress,
                header.PackageSize, header.Counter, 0u);
            var stream = new MemoryStream();
            copy.ToBinaryStream(new BinaryWriter(stream));
            return (uint)stream.ToArray().Concat(body).Sum(b => (long)b);
        }
    }
}
