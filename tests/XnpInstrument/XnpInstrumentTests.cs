using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Brimeto.Core.CommonTypes;
using Brimeto.Core.FileTransfer;
using Brimeto.Core.Supervisor;
using Brimeto.Core.XnpProtocol;
using Brimeto.Xnp.Common.Commands;
using Brimeto.Xnp.Common.HelpClasses;
using Brimeto.Xnp.Common.Models;
using Brimeto.Xnp.Instrument;
using Brimeto.Xnp.Wrapper;
using Brimeto.Xnp.Wrapper.Helpers;
using Xunit;

namespace Tests.XnpInstrument
{
    /// <summary>
    /// The XNP client (009, through the native XnpClient library) connecting the way LogCollector
    /// does, to the stand-in instrument on a free loopback port. The protocol catalogue is
    /// process-wide, so these run apart from the tests that read it.
    /// </summary>
    [Collection("Sally.ProtocolLoader")]
    public class XnpInstrumentTests : IDisposable
    {
        private readonly string _folder;
        private readonly XnpInstrumentServer _instrument;

        public XnpInstrumentTests()
        {
            _folder = Path.Combine(Path.GetTempPath(), "XnpInstrumentTests_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(_folder, "Trace"));
            File.WriteAllText(Path.Combine(_folder, "Trace", "Run_TrafficLog.trace"), "trace file");
            _instrument = XnpInstrumentServer.Start(_folder, 0);
        }

        public void Dispose()
        {
            _instrument.Dispose();
            Directory.Delete(_folder, true);
        }

        /// <summary>Connects like LogCollector's connection control: Service level, then the Service state.</summary>
        private static XnpClientModel Connect(int port, out IRequestInfo result)
        {
            var model = new XnpClientModel("Tests")
            {
                CurrentLinkInfo = new XnpTcpLinkInfo(XnpTcpLinkInfo.DefaultLocalIPEndpoint, new IPEndPoint(IPAddress.Loopback, port)),
                AccessLevel = InstrumentAccessLevel.Service,
                AccessLevelCallback = (level, seed) => 0,
                SetStateOnConnect = true,
                WantedSupervisorState = StateId.Service,
            };
            model.XnpClient.LoadProtocol("A", 0);
            result = SupervisorCommands.Connect(model, new LogModel(), (description, owner) => false, null);
            return model;
        }

        [Fact]
        public void ClientConnectsReadsTheStateAndTheFilesOfTheInstrument()
        {
            IRequestInfo result;
            var model = Connect(_instrument.Port, out result);
            var client = model.XnpClient;
            try
            {
                Assert.True(result.IsOk, result.Dump());
                Assert.Equal(XnpConnectionState.Connected, client.ConnectionState);
                Assert.Equal(StateId.Service, model.SupervisorState);

                // The link reports the instrument's own protocol, which the program loads next.
                var protocol = ((XnpClientHandlerBase)client).GetLinkProtocol();
                Assert.Equal("S", (string)protocol.VersionTypeTag);

                var supervisor = client.SupervisorHandler;
                ListFiles_Response files;
                Assert.True(supervisor.SendRequest(new ListFiles_Request(FileArea.Trace, ""), out files).IsOk);
                Assert.Equal(new[] { "Run_TrafficLog.trace" }, files.Files.Select(f => (string)f).ToArray());

                ReadFile_Response read;
                Assert.True(supervisor.SendRequest(new ReadFile_Request(60000u, FileArea.Trace, "Run_TrafficLog.trace", 0u), out read).IsOk);
                Assert.Equal("trace file", Encoding.ASCII.GetString(read.Buffer.Data));

                // A missing file is the instrument's error, carried back with its text.
                var missing = supervisor.SendRequest(new ReadFile_Request(100u, FileArea.Trace, "none.trace", 0u), out read);
                Assert.False(missing.IsOk);
                Assert.Contains("none.trace", (string)missing.ErrorInfo.ErrorString);
            }
            finally
            {
                client.Disconnect();
            }
            Assert.Equal(XnpConnectionState.Disconnected, client.ConnectionState);
        }

        [Fact]
        public void SecondClientTakesTheSessionOverOnlyThroughTheTerminateStep()
        {
            IRequestInfo first;
            var owner = Connect(_instrument.Port, out first).XnpClient;
            IXnpClientBase second = null;
            try
            {
                Assert.True(first.IsOk, first.Dump());

                // The instrument holds one session: a plain session request of another client is refused.
                var other = new XnpClientHandler("Other");
                second = other;
                var refused = other.Connect(new XnpTcpLinkInfo(XnpTcpLinkInfo.DefaultLocalIPEndpoint, new IPEndPoint(IPAddress.Loopback, _instrument.Port)),
                    InstrumentAccessLevel.Service, (level, seed) => 0, null);
                Assert.Equal(RequestStatus.InstrumentError, refused.Status);
                Assert.Equal((byte)Brimeto.Core.Error.ProtocolErrorCode.SessionLockedBySomeoneElse, (byte)refused.ErrorInfo.ErrorCode);
                other.Disconnect();

                // The connection helper ends the old session and opens its own.
                var helper = InstrumentConnectionHelper.ConnectToInstrument(StateId.Run, IPAddress.Loopback, _instrument.Port, "Helper",
                    "A", 0, null, (level, seed) => 0);
                second = helper.getXnpClient();
                Assert.True(helper.isConnected(), helper.GetMessage());
                SessionInfo session;
                Assert.True(second.SupervisorHandler.GetSessionInfo(out session).IsOk);
                Assert.Equal("new session", (string)session.Description);
                StateId state;
                Assert.True(owner.SupervisorHandler.GetState(out state, 0).IsOk);
                Assert.Equal(StateId.Run, state);
            }
            finally
            {
                if (second != null) second.Disconnect();
                owner.Disconnect();
            }
        }

        [Fact]
        public void ConnectingWhereNothingListensIsAnError()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();

            IRequestInfo result;
            var model = Connect(port, out result);

            Assert.False(result.IsOk);
            Assert.Contains("XnpActivateLink", (string)result.ErrorInfo.ErrorString);
            Assert.False(model.XnpClient.IsConnected);
        }

        [Fact]
        public void InstrumentGoingAwayLeavesTheClientWithTheLinkDown()
        {
            IRequestInfo result;
            var model = Connect(_instrument.Port, out result);
            var client = model.XnpClient;
            try
            {
                Assert.True(result.IsOk, result.Dump());
                _instrument.Stop();

                var deadline = DateTime.UtcNow.AddSeconds(10);
                while (client.ConnectionState != XnpConnectionState.LinkDown && DateTime.UtcNow < deadline)
                    Thread.Sleep(50);
                Assert.Equal(XnpConnectionState.LinkDown, client.ConnectionState);

                StateId state;
                Assert.False(client.SupervisorHandler.GetState(out state, 0).IsOk);
            }
            finally
            {
                client.Disconnect();
            }
        }
    }
}
