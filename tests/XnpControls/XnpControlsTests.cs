using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Brimeto.Core.Battery;
using Brimeto.Core.CommonDiagnostics;
using Brimeto.Core.CommonTypes;
using Brimeto.Core.FileTransfer;
using Brimeto.Core.OneWireManagement;
using Brimeto.Core.Serial;
using Brimeto.Core.Supervisor;
using Brimeto.Core.SupervisorDiagnostic;
using Brimeto.Xnp.Common.Commands;
using Brimeto.Xnp.Common.Controllers;
using Brimeto.Xnp.Common.HelpClasses;
using Brimeto.Xnp.Common.Models;
using Brimeto.Xnp.Common.UserControls.ConnectionUserControl;
using Brimeto.Xnp.Common.UserControls.SerialPortTunnelUserControl;
using Brimeto.Xnp.Common.Views;
using Brimeto.Xnp.Instrument;
using Brimeto.Xnp.Wrapper;
using Brimeto.Xnp.Wrapper.Helpers;
using ICSharpCode.SharpZipLib.Zip;
using Xunit;

namespace Tests.XnpControls
{
    /// <summary>
    /// The jobs of the XNP controls (015), through their controllers and commands, against the
    /// stand-in instrument on a free loopback port. The client is joined as the program joins it:
    /// the connection controller fills the device list and reads the instrument's protocol.
    /// </summary>
#pragma warning disable CS0067 // events of the recording views the tests do not raise
    [Collection("Sally.ProtocolLoader")]
    public class XnpControlsTests : IDisposable
    {
        private readonly string _folder;
        private readonly XnpInstrumentServer _server;
        private readonly LogModel _log = new LogModel();
        private readonly XnpClientModel _model;
        private readonly XnpClientController _controller;

        public XnpControlsTests()
        {
            _folder = Path.Combine(Path.GetTempPath(), "XnpControlsTests_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(_folder);
            _server = XnpInstrumentServer.Start(_folder, 0);

            _model = new XnpClientModel("Tests")
            {
                DefaultLocalIPAddress = IPAddress.Loopback,
                DefaultRemoteIPAddress = IPAddress.Loopback,
                LatestLocalIPAddress = IPAddress.Loopback,
                DefaultRemotePortNumber = _server.Port,
                CurrentLinkInfo = new XnpTcpLinkInfo(XnpTcpLinkInfo.DefaultLocalIPEndpoint, new IPEndPoint(IPAddress.Loopback, _server.Port)),
                AccessLevel = InstrumentAccessLevel.Service,
                AccessLevelCallback = (level, seed) => 0,
                SetStateOnConnect = true,
                WantedSupervisorState = StateId.Service,
            };
            _model.XnpClient.LoadProtocol("A", 0);
            _controller = new XnpClientController(null, new ConnectionUserControl(), _model, _log);
            var result = SupervisorCommands.Connect(_model, _log, (description, owner) => false, null);
            Assert.True(result.IsOk, result.Dump());
            WaitFor(() => _model.InstrumentProtocol != null && _model.CurrentXnpType != null);
        }

        public void Dispose()
        {
            _model.XnpClient.Disconnect();
            _server.Dispose();
            Directory.Delete(_folder, true);
        }

        private static void WaitFor(Func<bool> condition)
        {
            var deadline = DateTime.UtcNow.AddSeconds(10);
            while (!condition() && DateTime.UtcNow < deadline)
                Thread.Sleep(20);
            Assert.True(condition());
        }

        /// <summary>Registers the client to a device the way the connection grid's check box does.</summary>
        private Brimeto.Xnp.Common.HelpClasses.Device Register(byte type, uint serial)
        {
            Assert.True(_controller.SelectDevice(type, serial));
            Assert.True(_controller.RegisterClientToSelectedDevice());
            return (Brimeto.Xnp.Common.HelpClasses.Device)_model.CurrentXnpType;
        }

        [Fact]
        public void TimeSetOnTheInstrumentIsReadBack()
        {
            var set = new DateTime(2031, 5, 6, 7, 8, 9, DateTimeKind.Utc);
            Assert.True(SupervisorCommands.SetInstrumentTime(_model, _log, set).IsOk);

            DateTime read;
            Assert.True(SupervisorCommands.GetInstrumentTime(_model, _log, out read).IsOk);
            Assert.Equal(DateTimeKind.Utc, read.Kind);
            Assert.InRange((read - set).TotalSeconds, 0, 5);
        }

        [Fact]
        public void UsbPortsOfAHubChainAreSwitchedOffAndOn()
        {
            Assert.True(SupervisorCommands.SetUsbPortsPower(_model, _log, 0x21u, false).IsOk);
            Assert.Contains(0x21u, _server.Instrument.UsbPortsOff);
            Assert.True(SupervisorCommands.SetUsbPortsPower(_model, _log, 0x21u, true).IsOk);
            Assert.Empty(_server.Instrument.UsbPortsOff);
        }

        [Fact]
        public void FileSentToADeviceIsListedAndReadBack()
        {
            var device = Register(5, _server.Instrument.SerialNumber + 1);
            var transfer = new FileTransferDevice(device.DeviceHandler, _log);
            var content = Encoding.ASCII.GetBytes(new string('x', 70000) + "end");
            transfer.WriteFileToDevice(FileArea.Firmware, "fw.bin", new BinaryReader(new MemoryStream(content)));

            var files = new List<string>();
            transfer.ListFiles(FileArea.Firmware, "", files);
            Assert.Equal(new[] { "fw.bin" }, files);

            var read = new MemoryStream();
            transfer.ReadFileFromDevice(FileArea.Firmware, "fw.bin", new BinaryWriter(read));
            Assert.Equal(content, read.ToArray());
            Assert.True(File.Exists(Path.Combine(_folder, "Edm", "Firmware", "fw.bin")));
        }

        [Fact]
        public void BatteryAndTemperaturesAreShownAsTheInstrumentReportsThem()
        {
            var view = new BatteryView();
            var battery = new BatteryModel();
            new BatteryStatusController(_model, _log, battery, view);
            _server.Instrument.BatteryLevel = 57;
            view.Raise(view.UpdateStatusRequested);
            Assert.Equal(57u, (uint)battery.Status.BatteryLifePercent);

            // Subscribed, the view follows the instrument's power change events.
            view.Raise(view.SubscribeToPowerChangeEvents);
            _server.Instrument.BatteryLevel = 31;
            WaitFor(() => battery.Status != null && (uint)battery.Status.BatteryLifePercent == 31u);
            Assert.True(view.Subscribed);

            var edm = Register(5, _server.Instrument.SerialNumber + 1);
            Temperature[] temperatures;
            Assert.True(DiagnosticsCommands.ReadTemperatures(edm.DeviceHandler, _model, _log, out temperatures).IsOk);
            Assert.Equal(_server.Instrument.Devices[1].Temperatures.ToArray(),
                temperatures.Select(t => new KeyValuePair<string, float>(t.Name, t.Value)).ToArray());
        }

        [Fact]
        public void OneWirePartsAreReadFromTheCacheAndFromTheBusOnceTheCacheIsCleared()
        {
            ReadOneWireCache_Response cache;
            Assert.True(SupervisorCommands.ReadOneWireCache(_model, _log, out cache).IsOk);
            Assert.Equal(new[] { "EDMBD", "TILT" }, cache.CacheData.Select(c => new OneWireDataWrapper(c.Data, c.Address, c.Position, true).PartName));

            // Without a cache the instrument answers with the code the 1-wire view falls back on.
            Assert.True(SupervisorCommands.ClearOneWireCache(_model, _log).IsOk);
            var missing = SupervisorCommands.ReadOneWireCache(_model, _log, out cache);
            Assert.Equal((byte)XnpErrorCodes.NoOneWireCacheCanBeFound, (byte)missing.ErrorInfo.ErrorCode);
            ReadAllOwire_Response bus;
            Assert.True(SupervisorCommands.ReadAllOwire(_model, _log, out bus).IsOk);
            Assert.Equal(new[] { "004661", "004662" }, bus.OWires.Select(p => new OneWireDataWrapper(p).SerialNumber));
        }

        [Fact]
        public void DataSentIntoTheSerialTunnelComesBackThroughTheLoopbackPlug()
        {
            var tunnel = new Tunnel((Brimeto.Types.TU8)1, text => { });
            var supervisor = _model.XnpClient.SupervisorHandler;
            var received = new List<byte[]>();
            supervisor.FiEvent += (sender, header, data) => { if (data is DataOut_Event) lock (received) received.Add(((DataOut_Event)data).Data); };

            Assert.True(SerialXnpCommands.Open(supervisor, text => { }, tunnel));
            Assert.True(SerialXnpCommands.SendDataInEvent(supervisor, text => { }, tunnel.Port, Encoding.ASCII.GetBytes("AT\r")));
            WaitFor(() => { lock (received) return received.Count == 1; });
            Assert.Equal("AT\r", Encoding.ASCII.GetString(received[0]));
            Assert.True(SerialXnpCommands.Close(supervisor, text => { }, tunnel));
            Assert.False(tunnel.Port.IsOpen);
        }

        [Fact]
        public void VariableCommittedThroughTheControllerIsReadBackFromTheInstrument()
        {
            var view = new VariableView();
            var variables = new VariableModel();
            new VariableController(view, variables, _model, _log);

            // The list offers the variables the instrument holds; selecting one reads it.
            view.Raise(view.RefreshButtonClicked);
            int row = variables.VariableList.ToList().FindIndex(v => v.Id == ProductionData.VariableId);
            Assert.True(row >= 0, string.Join(", ", variables.VariableList.Select(v => v.Name)));
            view.VariableListItemChanged(view, new DataGridViewCellEventArgs(0, row));
            view.Raise(view.SelectButtonClicked);
            var production = (ProductionData)variables.SelectedList.Single().Variable;
            Assert.Equal("P004660", (string)production.ProductionNumber);

            production.ProductionNumber = "P-TEST-7";
            view.Raise(view.PtCommitButtonClicked);
            production.ProductionNumber = "changed here only";
            view.Raise(view.PVarGetButtonClicked);
            Assert.Equal("P-TEST-7", (string)production.ProductionNumber);
            Assert.Empty(view.Messages);
        }

        [Fact]
        public void ServiceLogOfEveryDeviceIsCollectedIntoAZip()
        {
            var view = new ServiceLogView();
            new ServiceLogController(_model, _log, new ServiceLogModel(), view, null);
            var zip = Path.Combine(_folder, "service.zip");
            view.CollectServiceLogRequested(view, new CollectServiceLogRequestedEventArgs(zip, 30000));

            Assert.True(view.Done.Success, view.Done.Message);
            var text = ReadZipText(zip, ".txt");
            Assert.Contains("Message: [Client Tests registered at address", text);
            Assert.Contains("Message: [Client Tests registered]", text);
        }

        [Fact]
        public void ServiceLogThatCannotBeWrittenIsNotReportedAsCollected()
        {
            var process = new ServiceLogProcess(_model.XnpClient.SupervisorHandler, new ManualResetEvent(false), new ServiceLogModel(), _model);
            string fileName, errorMessage;
            int collected;
            var code = process.Run("20310506", Path.Combine(_folder, "missing"), out fileName, out errorMessage, out collected);

            Assert.NotEqual(ServiceLogProcess.ProcessErrorCode.OK, code);
            Assert.Contains("Caught exeption", errorMessage);
        }

        [Fact]
        public void LocallyStoredTraceIsCollectedIntoAZip()
        {
            var view = new TraceView();
            new LocallyStoredTraceController(_model, _log, new LocallyStoredTraceModel(), view);
            var zip = Path.Combine(_folder, "trace.zip");
            view.CollectLocallyStoredTraceRequested(view, new CollectLocallyStoredTraceRequestedEventArgs(zip));

            WaitFor(() => view.Done != null);
            Assert.True(view.Done.Success, view.Done.Message);
            Assert.Contains("GetProtocolVersions", ReadZipText(zip, ""));
        }

        [Fact]
        public void TraceCancelBeforeAnyCollectIsIgnored()
        {
            var view = new TraceView();
            new LocallyStoredTraceController(_model, _log, new LocallyStoredTraceModel(), view);
            view.CancelCollectLocallyStoredTraceRequested(view, EventArgs.Empty);
            Assert.Null(view.Done);
        }

        [Fact]
        public void TraceThatCannotBeZippedIsReportedAndKept()
        {
            var view = new TraceView();
            new LocallyStoredTraceController(_model, _log, new LocallyStoredTraceModel(), view);
            var zip = Path.Combine(_folder, "missing", "trace.zip");
            view.CollectLocallyStoredTraceRequested(view, new CollectLocallyStoredTraceRequestedEventArgs(zip));

            WaitFor(() => view.Done != null);
            AssertFailedAndKept(view.Done.Success, view.Done.Message);
        }

        [Fact]
        public void ServiceLogThatCannotBeZippedIsReportedAndKept()
        {
            var view = new ServiceLogView();
            new ServiceLogController(_model, _log, new ServiceLogModel(), view, null);
            var zip = Path.Combine(_folder, "missing", "service.zip");
            view.CollectServiceLogRequested(view, new CollectServiceLogRequestedEventArgs(zip, 30000));

            AssertFailedAndKept(view.Done.Success, view.Done.Message);
        }

        [Fact]
        public void CommitAfterTheInstrumentIsDisconnectedSendsNothing()
        {
            var view = new VariableView();
            new VariableController(view, new VariableModel(), _model, _log);
            SupervisorCommands.Disconnect(_model, _log);
            WaitFor(() => _model.CurrentXnpType == null);

            view.Raise(view.PtCommitButtonClicked);
            Assert.Empty(view.Messages);
        }

        [Fact]
        public void PortOutOfRangeIsReportedNotThrown()
        {
            var view = new ConnectionUserControl();
            var model = new XnpClientModel("Tests")
            {
                DefaultLocalIPAddress = IPAddress.Loopback,
                DefaultRemoteIPAddress = IPAddress.Loopback,
                LatestLocalIPAddress = IPAddress.Loopback,
                DefaultRemotePortNumber = _server.Port,
            };
            var controller = new XnpClientController(null, view, model, _log);
            view.CurrentRemotePort = "70000";

            controller.ConnectToInstrument();
            Assert.False(model.XnpClient.IsConnected);
            Assert.Equal("The given port number is not valid!", _log.LogString.Message);
        }

        // A failed archive is reported, and the message names the folder that keeps the files.
        private static void AssertFailedAndKept(bool success, string message)
        {
            Assert.False(success, message);
            var kept = message.Substring(message.LastIndexOf(" in ") + 4).TrimEnd('.');
            Assert.NotEmpty(Directory.GetFiles(kept));
            Directory.Delete(kept, true);
        }

        private static string ReadZipText(string zip, string extension)
        {
            var text = new StringBuilder();
            using (var file = new ZipFile(zip))
            {
                foreach (ZipEntry entry in file)
                {
                    if (entry.IsFile && entry.Name.EndsWith(extension))
                        text.Append(new StreamReader(file.GetInputStream(entry)).ReadToEnd());
                }
            }
            return text.ToString();
        }

        private class BatteryView : IBatteryView
        {
            public EventHandler UpdateStatusRequested, SubscribeToPowerChangeEvents, UnsubscribeToPowerChangeEvents;
            public bool Subscribed;
            event EventHandler IBatteryView.UpdateStatusRequested { add { UpdateStatusRequested += value; } remove { } }
            event EventHandler IBatteryView.SubscribeToPowerChangeEvents { add { SubscribeToPowerChangeEvents += value; } remove { } }
            event EventHandler IBatteryView.UnsubscribeToPowerChangeEvents { add { UnsubscribeToPowerChangeEvents += value; } remove { } }
            public void UpdateStatus(BatteryStatus status, bool subscribeToPowerChangeEvents) { Subscribed = subscribeToPowerChangeEvents; }
            public void Raise(EventHandler handler) { handler(this, EventArgs.Empty); }
        }

        private class VariableView : IVariableView
        {
            public EventHandler RefreshButtonClicked, SelectButtonClicked, PVarGetButtonClicked, PtCommitButtonClicked;
            public EventHandler<DataGridViewCellEventArgs> VariableListItemChanged;
            public readonly List<string> Messages = new List<string>();
            event EventHandler IVariableView.RefreshButtonClicked { add { RefreshButtonClicked += value; } remove { } }
            event EventHandler IVariableView.SelectButtonClicked { add { SelectButtonClicked += value; } remove { } }
            event EventHandler IVariableView.PVarGetButtonClicked { add { PVarGetButtonClicked += value; } remove { } }
            event EventHandler IVariableView.PtCommitButtonClicked { add { PtCommitButtonClicked += value; } remove { } }
            event EventHandler<DataGridViewCellEventArgs> IVariableView.VariableListItemChanged { add { VariableListItemChanged += value; } remove { } }
            public event EventHandler TVarGetButtonClicked, TCommitButtonClicked, PtClearButtonClicked, PVarStoreButtonClicked, PVarClearButtonClicked,
                ExportButtonClicked, ImportButtonClicked;
            public event EventHandler<DataGridViewCellEventArgs> SelectedListItemChanged;
            public BindingList<VariableItem> VariableList { set { } }
            public BindingList<VariableItem> SelectedList { set { } }
            public VariableItem PropertyGridItem { set { } }
            public void ShowMessageBox(string message) { Messages.Add(message); }
            public void Raise(EventHandler handler) { handler(this, EventArgs.Empty); }
        }

        private class ServiceLogView : IServiceLogView
        {
            public EventHandler<CollectServiceLogRequestedEventArgs> CollectServiceLogRequested;
            public ServiceLogDone Done;
            event EventHandler<CollectServiceLogRequestedEventArgs> IServiceLogView.CollectServiceLogRequested { add { CollectServiceLogRequested += value; } remove { } }
            public event EventHandler ClearServiceLogRequested, CancelCollectServiceLogRequested;
            public string InstrumentName { get; set; }
            public void SetCollectedDeviceServiceLogStatus(List<DeviceServiceLogStatus> deviceServiceLogStatusList) { }
            public void SetServiceLogProgress(ServiceLogStatus serviceLogStatus) { }
            public void SetCollectServiceLogDone(ServiceLogDone serviceLogDone) { Done = serviceLogDone; }
            public void SetClearServiceLogDone(ServiceLogDone serviceLogDone) { }
        }

        private class TraceView : ILocallyStoredTraceView
        {
            public EventHandler<CollectLocallyStoredTraceRequestedEventArgs> CollectLocallyStoredTraceRequested;
            public volatile LocallyStoredTraceDone Done;
            public EventHandler CancelCollectLocallyStoredTraceRequested;
            event EventHandler<CollectLocallyStoredTraceRequestedEventArgs> ILocallyStoredTraceView.CollectLocallyStoredTraceRequested { add { CollectLocallyStoredTraceRequested += value; } remove { } }
            event EventHandler ILocallyStoredTraceView.CancelCollectLocallyStoredTraceRequested { add { CancelCollectLocallyStoredTraceRequested += value; } remove { } }
            public event EventHandler ClearLocallyStoredTraceRequested;
            public string InstrumentName { get; set; }
            public void SetCollectedDeviceTraceStatus(List<DeviceTraceStatus> deviceTraceStatusList) { }
            public void SetLocallyStoredTraceProgress(LocallyStoredTraceStatus locallyStoredTraceStatus) { }
            public void SetCollectLocallyStoredTraceDone(LocallyStoredTraceDone locallyStoredTraceDone) { Done = locallyStoredTraceDone; }
            public void SetClearLocallyStoredTraceDone(LocallyStoredTraceDone locallyStoredTraceDone) { }
        }
    }
}
