using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using Brimeto.Core.CommonTypes;
using Brimeto.Core.DeviceCommon;
using Brimeto.Core.Supervisor;
using Brimeto.Xnp.Common.Commands;
using Brimeto.Xnp.Common.HelpClasses;
using Brimeto.Xnp.Common.Models;
using Brimeto.Xnp.Instrument;
using Brimeto.Xnp.Wrapper;
using ICSharpCode.SharpZipLib.Zip;
using LogCollector;
using Xunit;

namespace Tests.LogCollector
{
    /// <summary>
    /// LogCollector against the stand-in instrument: connected as the window connects (service
    /// access, service state), it downloads the instrument's logs into a zip and clears them.
    /// </summary>
    public class LogCollectorInstrumentTests : IDisposable
    {
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "logcollector-inst-" + Guid.NewGuid().ToString("N"));
        private readonly string _served;
        private readonly string _oldCurrentDirectory = Environment.CurrentDirectory;
        private XnpInstrumentServer _server;
        private IXnpClientModel _model;
        private readonly LogModel _logModel = new LogModel();
        private readonly List<string> _log = new List<string>();
        private readonly List<string> _failures = new List<string>();

        public LogCollectorInstrumentTests()
        {
            _served = Path.Combine(_dir, "instrument");
            Directory.CreateDirectory(Path.Combine(_served, "Windows", "DumpFiles", "app"));
            Directory.CreateDirectory(Path.Combine(_served, "Trace"));
            File.WriteAllText(Path.Combine(_served, "ElnrUpdate.log"), "update ok");
            File.WriteAllBytes(Path.Combine(_served, "Windows", "DumpFiles", "app", "crash.dmp"), new byte[] { 1, 2, 3 });
            File.WriteAllText(Path.Combine(_served, "Trace", "1_TrafficLog.trace"), "traffic");
            File.WriteAllText(Path.Combine(_served, "Trace", "other.txt"), "not a traffic log");
            _logModel.LogStringChanged += (s, e) =>
            {
                _log.Add(_logModel.LogString.Message);
                if (_logModel.LogString.LogFormat == LogFormat.Failed) _failures.Add(_logModel.LogString.Message);
            };
        }

        public void Dispose()
        {
            Environment.CurrentDirectory = _oldCurrentDirectory;
            if (_model != null && _model.XnpClient.IsConnected) _model.XnpClient.Disconnect();
            if (_server != null) _server.Dispose();
            Directory.Delete(_dir, true);
        }

        /// <summary>
        /// Connects as Form1 sets the connection up, to 127.0.0.1 on the given port; once connected
        /// the instrument's protocol is asked for, as the window's XnpClientController does.
        /// </summary>
        private void Connect(int port)
        {
            _model = new XnpClientModel("LogCollectorTests")
            {
                AccessLevel = InstrumentAccessLevel.Service,
                AccessLevelCallback = AccessLevelHelper.GetKey,
                SetStateOnConnect = true,
                WantedSupervisorState = StateId.Service,
                CurrentLinkInfo = new XnpTcpLinkInfo(XnpTcpLinkInfo.DefaultLocalIPEndpoint, new IPEndPoint(IPAddress.Loopback, port))
            };
            _model.XnpClient.LoadProtocol("A", 0);
            SupervisorCommands.Connect(_model, _logModel, (a, b) => false, null);
            if (_model.XnpClient.IsConnected) ProtocolHelper.GetInstrumentProtocolVersion(_model, _logModel);
        }

        private LogManager ConnectedLogManager(RecordingReport report)
        {
            _server = XnpInstrumentServer.Start(_served, 0);
            Connect(_server.Port);
            Assert.True(_model.XnpClient.IsConnected, string.Join("\n", _log));
            Assert.Equal(StateId.Service, _server.Instrument.State);
            return new LogManager(_model, report, Path.Combine(_dir, "TmpLog"), _logModel, report);
        }

        [Fact]
        public void CollectedLogsAreZippedWithTheServedFiles()
        {
            var report = new RecordingReport();
            var logManager = ConnectedLogManager(report);
            bool done = false;
            logManager.DoneCallback = () => done = true;

            logManager.CollectLogs();
            string zip = Path.Combine(_dir, logManager.OutputName);
            logManager.ZipIt(zip, false);

            Assert.True(done);
            Assert.StartsWith("Stand-in instrument_", logManager.OutputName);
            Assert.Contains("Instrument name: Stand-in instrument", report.Lines);
            using (var zipFile = new ZipFile(zip))
            {
                var entries = zipFile.Cast<ZipEntry>().Where(e => e.IsFile).ToDictionary(e => e.Name, e => Read(zipFile, e));
                Assert.Equal("update ok", entries["FirmwareUpdate/ElnrUpdate.log"]);
                Assert.Equal("traffic", entries["TrafficTrace/1_TrafficLog.trace"]);
                Assert.DoesNotContain(entries.Keys, n => n.EndsWith("other.txt"));
                var dump = Assert.Single(entries.Keys, n => n.StartsWith("DumpFiles/") && n.EndsWith("crash.dmp"));
                Assert.Equal("\u0001\u0002\u0003", entries[dump]);
                Assert.Contains("Capabilities/Capabilities.txt", entries.Keys);
                // The instrument's service log (one entry per device event) is read back as text.
                Assert.Contains("State Idle -> Service", entries["ServiceLogs/AllServiceLogEntries.txt"]);
                Assert.Contains(entries.Keys, n => n.StartsWith("TraceLogs/Supervisor_") && n.EndsWith("_LS.trace"));
            }
            Assert.False(Directory.Exists(Path.Combine(_dir, "TmpLog")));
        }

        [Fact]
        public void ClearingLogsDeletesThemOnTheInstrument()
        {
            var logManager = ConnectedLogManager(new RecordingReport());

            logManager.ClearLog("Service log");
            SendServiceLogEntries_Response count;
            Assert.True(_model.XnpClient.SupervisorHandler.SendRequest(new SendServiceLogEntries_Request(0, 0), out count).IsOk);
            Assert.Equal(0u, (uint)count.NumberOfLogEvents);

            logManager.ClearLog("Dump files");

            // The files and their subfolders go; the dump root itself stays.
            Assert.True(Directory.Exists(Path.Combine(_served, "Windows", "DumpFiles")));
            Assert.Empty(Directory.GetFileSystemEntries(Path.Combine(_served, "Windows", "DumpFiles")));
            Assert.True(File.Exists(Path.Combine(_served, "ElnrUpdate.log")));
        }

        [Fact]
        public void ConnectingWhereNothingListensIsReportedNotThrown()
        {
            // A port just freed: nothing listens there.
            var listener = new System.Net.Sockets.TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();

            Connect(port);

            Assert.False(_model.XnpClient.IsConnected);
            Assert.NotEmpty(_failures);
            var logManager = new LogManager(_model, new RecordingReport(), Path.Combine(_dir, "TmpLog"), _logModel, new RecordingReport());
            Assert.Null(logManager.GetInstrumentInfoResponse);
        }

        private static string Read(ZipFile zipFile, ZipEntry entry)
        {
            using (var reader = new StreamReader(zipFile.GetInputStream(entry), Encoding.ASCII))
            {
                return reader.ReadToEnd();
            }
        }
    }
}
