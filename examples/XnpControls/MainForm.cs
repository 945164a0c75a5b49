// Example host of the XNP controls (015): one window with a tab per control, each joined to its
// model, controller and commands the way the library's controllers expect (as LogCollector does
// for the two it hosts), with a log window below and the status line at the bottom.
using System;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using Brimeto.Core.CommonTypes;
using Brimeto.Core.Supervisor;
using Brimeto.Xnp.Common.Controllers;
using Brimeto.Xnp.Common.HelpClasses;
using Brimeto.Xnp.Common.Models;
using Brimeto.Xnp.Wrapper;
using Battery = Brimeto.Xnp.Common.UserControls.BatteryStatusUserControl.BatteryStatusUserControl;
using Capabilities = Brimeto.Xnp.Common.UserControls.CapabilitiesUserControl.CapabilitiesUserControl;
using Connection = Brimeto.Xnp.Common.UserControls.ConnectionUserControl.ConnectionUserControl;
using FileTransfer = Brimeto.Xnp.Common.UserControls.FileTransferUserControl.FileTransferUserControl;
using FirmwareVersion = Brimeto.Xnp.Common.UserControls.FirmwareVersionUserControl.FirmwareVersionUserControl;
using LocallyStoredTrace = Brimeto.Xnp.Common.UserControls.LocallyStoredTraceUserControl.LocallyStoredTraceUserControl;
using LogWindow = Brimeto.Xnp.Common.UserControls.LogWindowUserControl.LogWindowUserControl;
using OneWire = Brimeto.Xnp.Common.UserControls.OneWireUserControl.OneWireUserControl;
using ProtocolSelector = Brimeto.Xnp.Common.UserControls.ProtocolSelectorUserControl.ProtocolSelectorUserControl;
using SerialPortTunnel = Brimeto.Xnp.Common.UserControls.SerialPortTunnelUserControl.SerialPortTunnelUserControl;
using ServiceLog = Brimeto.Xnp.Common.UserControls.ServiceLogUserControl.ServiceLogUserControl;
using Temperature = Brimeto.Xnp.Common.UserControls.TemperatureUserControl.TemperatureUserControl;
using Time = Brimeto.Xnp.Common.UserControls.TimeUserControl.TimeUserControl;
using UsbPortPower = Brimeto.Xnp.Common.UserControls.UsbPortPowerUserControl.UsbPortPowerUserControl;
using Variable = Brimeto.Xnp.Common.UserControls.VariableControl.VariableUserControl;

namespace XnpControls
{
    public class MainForm : Form
    {
        private readonly TabControl _tabs = new TabControl { Dock = DockStyle.Fill };
        private readonly LogWindow _logWindow = new LogWindow { Dock = DockStyle.Fill };
        private readonly ToolStripStatusLabel _status = new ToolStripStatusLabel();
        private readonly IXnpClientModel _xnpClientModel;
        private readonly ILogModel _logModel = new LogModel();
        private readonly XnpClientController _xnpClientController;
        private readonly SerialPortTunnel _serialPortTunnel = new SerialPortTunnel();

        public MainForm(IPAddress instrumentAddress, int instrumentPort)
        {
            Text = string.Format("XNP controls - {0}:{1}", instrumentAddress, instrumentPort);
            Width = 1120;
            Height = 880;

            var split = new SplitContainer { Dock = DockStyle.Fill, Orientation = Orientation.Horizontal, SplitterDistance = 640 };
            split.Panel1.Controls.Add(_tabs);
            split.Panel2.Controls.Add(_logWindow);
            var statusStrip = new StatusStrip();
            statusStrip.Items.Add(_status);
            Controls.Add(split);
            Controls.Add(statusStrip);

            // The connection model: the instrument's address is the default remote end point.
            _xnpClientModel = new XnpClientModel(Assembly.GetExecutingAssembly().GetName().Name)
            {
                DefaultLocalIPAddress = XnpTcpLinkInfo.DefaultLocalIPEndpoint.Address,
                DefaultLocalPortNumber = XnpTcpLinkInfo.DefaultLocalIPEndpoint.Port,
                DefaultRemoteIPAddress = instrumentAddress,
                DefaultRemotePortNumber = instrumentPort,
                LatestLocalIPAddress = IPAddress.Loopback,
                AccessLevel = InstrumentAccessLevel.Service,
                // The stand-in instrument grants the level asked for; the key rule is the maker's.
                AccessLevelCallback = (level, seed) => seed
            };
            _logModel.LogStringChanged += (s, e) => _logWindow.Add(_logModel.LogString);
            _logModel.StatusStringChanged += (s, e) => ShowStatus(_logModel.StatusString);
            Application.ThreadException += (s, e) => _logModel.LogString = new LogMessage(
                string.Format("{0} in {1}: {2}", e.Exception.GetType().Name, e.Exception.TargetSite, e.Exception.Message), LogFormat.Error);

            // Connection: the protocol selector loads the instrument's own protocol on connect,
            // the client controller connects and keeps the device list.
            var connection = new Connection { Dock = DockStyle.Fill };
            var protocolSelector = new ProtocolSelector { Dock = DockStyle.Right, Width = 330 };
            new ProtocolSelectorController(_xnpClientModel, _logModel, new ProtocolSelectorModel(), protocolSelector, new ProtocolDescriptor("A", 0), true);
            _xnpClientModel.XnpClient.LoadProtocol("A", 0);
            _xnpClientController = new XnpClientController(this, connection, _xnpClientModel, _logModel);
            connection.SetStateOnConnect = true;
            connection.WantedSupervisorState = StateId.Service;
            AddTab("Connection", connection, protocolSelector);

            var firmwareVersion = new FirmwareVersion();
            firmwareVersion.Init(_xnpClientModel, _logModel);
            AddTab("Firmware", firmwareVersion);

            var battery = new Battery();
            new BatteryStatusController(_xnpClientModel, _logModel, new BatteryModel(), battery);
            AddTab("Battery", battery);

            var capabilities = new Capabilities();
            capabilities.Init(_xnpClientModel, _logModel);
            AddTab("Capabilities", capabilities);

            var oneWire = new OneWire();
            oneWire.Init(_xnpClientModel, _logModel);
            AddTab("1-wire", oneWire);

            AddFileTransferTab();

            var temperature = new Temperature();
            temperature.SetHandlesForTemperatureUserControl(_xnpClientModel, _logModel);
            AddTab("Temperature", temperature);

            var time = new Time();
            time.Init(_xnpClientModel, _logModel);
            AddTab("Time", time);

            var usbPortPower = new UsbPortPower();
            usbPortPower.Init(_xnpClientModel, _logModel);
            AddTab("USB power", usbPortPower);

            _serialPortTunnel.Init(_xnpClientModel, _logModel);
            AddTab("Serial tunnel", _serialPortTunnel);

            // The variable controller opens the export and import dialogs from the view's buttons.
            var variable = new Variable();
            new VariableController(variable, new VariableModel(), _xnpClientModel, _logModel);
            AddTab("Variables", variable);

            var serviceLog = new ServiceLog();
            new ServiceLogController(_xnpClientModel, _logModel, new ServiceLogModel(), serviceLog, null);
            AddTab("Service log", serviceLog);

            var trace = new LocallyStoredTrace();
            new LocallyStoredTraceController(_xnpClientModel, _logModel, new LocallyStoredTraceModel(), trace);
            AddTab("Trace", trace);

            // Connects at start to the instrument named on the command line.
            Shown += (s, e) => _xnpClientController.ConnectToInstrument();
        }

        private void AddFileTransferTab()
        {
            try
            {
                var fileTransfer = new FileTransfer();
                fileTransfer.Init(_xnpClientModel, _logModel);
                AddTab("File transfer", fileTransfer);
            }
            catch (NotImplementedException e)
            {
                // The control lists the local drives through WMI, which Mono does not have.
                AddTab("File transfer", new Label { Text = "The file transfer control needs WMI (Windows): " + e.Message, AutoSize = true });
            }
        }

        private void AddTab(string title, params Control[] controls)
        {
            var page = new TabPage(title) { AutoScroll = true };
            foreach (var control in controls)
            {
                page.Controls.Add(control);
            }
            _tabs.TabPages.Add(page);
        }

        private void ShowStatus(LogMessage message)
        {
            if (InvokeRequired)
            {
                BeginInvoke((MethodInvoker)(() => ShowStatus(message)));
                return;
            }
            _status.Text = message != null ? message.Message : string.Empty;
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            _serialPortTunnel.Cleanup();
            _xnpClientController.DisconnectFromInstrument();
            base.OnFormClosing(e);
        }
    }
}
