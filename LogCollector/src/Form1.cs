/*
 * Connects to an instrument through the XNP client and lets the user download its log files into a
 * zip or clear selected logs once the supervisor reaches the Service state. Form1_Load builds the
 * client, log and protocol-selector models and their controllers, then creates a LogManager and
 * hands it the form, which implements ILogReport for report text and IProgress for the status-bar
 * progress. A download runs on a worker thread: DoCollectLogs registers CollectDone as
 * LogManager's done callback, and CollectDone picks the zip path, by auto save or a save dialog,
 * and calls ZipIt. Model events and LogManager callbacks may arrive off the UI thread, so methods
 * that touch controls first marshal through Invoke or BeginInvoke. Advanced mode comes from the
 * settings and is toggled by a key combination; it shows the report text box and the choice of
 * logs to clear.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Net;
using System.Reflection;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using Brimeto.Core.Supervisor;
using Brimeto.Xnp.Wrapper;
using Brimeto.Types;
using Microsoft.Win32;
using LogCollector.Properties;
using Brimeto.Xnp.Common.Controllers;
using Brimeto.Xnp.Common.HelpClasses;
using Brimeto.Xnp.Common.Models;
using Brimeto.Xnp.Common.UserControls.ConnectionUserControl;
using Brimeto.Xnp.Common.UserControls.ProtocolSelectorUserControl;
using Brimeto.Xnp.Common.Views;

namespace LogCollector
{
	public partial class Form1 : Form, ILogReport, IProgress
	{
		/// <summary>
		/// Window height used in advanced mode; normal mode shrinks the form to MinimumSize.Height
		/// instead.
		/// </summary>
		private const int DefaultWindowHeight = 600;
		/// <summary>
		/// Appended to the instrument name to form the report file name in SaveLogReport.
		/// </summary>
		private const string LogReportFileNameBase = "InstrumentLogReport.txt";
		/// <summary>
		/// The default supervisor state for the instrument during operations.
		/// </summary>
		private const StateId DefaultInstrumentState = StateId.Service;

		/// <summary>
		/// Set by SaveLogReport on each save; it holds only a file name, so the report lands in the
		/// process's current directory.
		/// </summary>
		private string _logReportFileName;

        protected int ProtocolVersionNumber;
        protected string ProtocolVersionTag = "A";
        /// <summary>
        /// Scratch folder under the user's local application data, passed to LogManager when it is
        /// created.
        /// </summary>
        private readonly string _tempFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Brimeto\\TmpLog");
        /// <summary>
        /// Folder under common application data, used when no OutputPath setting exists or the
        /// chosen folder cannot be created.
        /// </summary>
        private readonly string _defaultOutputPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Brimeto\\Brimeto Data\\System Files");


        /// <summary>
		/// Handles connections.
		/// </summary>
		private IXnpClientModel _xnpClientModel;

		private ILogModel _logModel;

		/// <summary>
		/// Shows/selects supported protocols and handles the load and unload of protocols to/from the instrument.
		/// </summary>
		private IProtocolSelectorModel _protocolSelectorModel;

        /// <summary>
        /// Where zips are auto-saved and where the save dialog and the open-folder button start; a
        /// folder picked in the save dialog replaces it.
        /// </summary>
        private string _actualOutputPath;
        private bool _advancedMode;

        private readonly AdvancedModeDetection _advancedDetect = new AdvancedModeDetection();

        /// <summary>
        /// Created in Form1_Load after the models exist; the button handlers assume it is not null.
        /// </summary>
        private LogManager _logManager;
        private readonly Color _defaultRtfColor = Color.Black;

        public Form1()
		{
			InitializeComponent();

            ReadApplicationSettings();
        }

        /// <summary>
        /// A non-empty OutputPath setting overrides the default folder; an empty or null one keeps
        /// the default.
        /// </summary>
        private void ReadApplicationSettings()
        {
            _actualOutputPath = _defaultOutputPath;

            if (!string.IsNullOrEmpty(Settings.Default.OutputPath))
            {
                _actualOutputPath = Settings.Default.OutputPath;
            }

            _advancedMode = Settings.Default.AdvancedMode;
        }


        /// <summary>
        /// Must run before the LogManager is created in Form1_Load, because it assigns
        /// _xnpClientModel and _logModel, which the LogManager constructor receives.
        /// </summary>
        private void InitModelViewControl()
		{
			_xnpClientModel = new XnpClientModel(Assembly.GetExecutingAssembly().GetName().Name)
			{
				DefaultLocalIPAddress = XnpTcpLinkInfo.DefaultLocalIPEndpoint.Address,
				DefaultRemoteIPAddress = XnpTcpLinkInfo.DefaultRemoteIPEndpoint.Address,
				DefaultLocalPortNumber = XnpTcpLinkInfo.DefaultLocalIPEndpoint.Port,
				DefaultRemotePortNumber = XnpTcpLinkInfo.DefaultRemoteIPEndpoint.Port,

				LatestLocalIPAddress = IPAddress.Parse("127.0.0.1"),
				LatestRemoteIPAddress = null,

				AccessLevel = Brimeto.Core.CommonTypes.InstrumentAccessLevel.Service,
				AccessLevelCallback = AccessLevelHelper.GetKey
			};
            
			// These handlers may be raised from client threads, so the ones that touch controls
			// marshal to the UI thread.
			_xnpClientModel.ConnectedToSupervisorChanged += XnpClientModelConnectedToSupervisorChanged;
			_xnpClientModel.XnpClient.ConnectionEvent += XnpClientOnConnectionEvent;
            _xnpClientModel.SupervisorStateChanged += XnpClientModelOnSupervisorStateChanged;
            // Event for capture when a protocol is load
            _xnpClientModel.InstrumentProtocolChanged +=XnpClientModel_InstrumentProtocolChanged;

            _logModel = new LogModel();
            _logModel.StatusStringChanged+= LogModelStatusStringChanged;
            _logModel.LogStringChanged+= LogModelLogStringChanged;
            
            
			// Init the protocol selector
			var protocolDescriptor = new ProtocolDescriptor(ProtocolVersionTag, ProtocolVersionNumber);
			// The controller constructed below links this model with the client and log models,
			// the selector control and the descriptor built from the tag and number.
			_protocolSelectorModel = new ProtocolSelectorModel();
			// Creates an object used to access the functions in the ProtocolSelectorModel
			var protocolSelectorController = new ProtocolSelectorController(_xnpClientModel, _logModel, _protocolSelectorModel, protocolSelectorUserControl1, protocolDescriptor, true);
			_xnpClientModel.XnpClient.LoadProtocol(ProtocolVersionTag, ProtocolVersionNumber);
            
			// Creates an object used to access the connect/disconnect functions in the ConnectionModel
		    var xnpClientController = new XnpClientController(this, connectionUserControl1, _xnpClientModel, _logModel);
            xnpClientController.NoMessageBoxIfProtocolCompatibilityCheckFails = true;

            // On connect the control requests DefaultInstrumentState; reaching that state raises
            // SupervisorStateChanged, which enables the settings panel.
            connectionUserControl1.SetStateOnConnect = true;
            connectionUserControl1.WantedSupervisorState = DefaultInstrumentState;
		}

        private void XnpClientModel_InstrumentProtocolChanged(object sender, EventArgs e)
        {
            var protocol = _xnpClientModel.InstrumentProtocol;
        }

        private void LogModelStatusStringChanged(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Only echoes log-model messages to the console; nothing in the form displays them.
        /// </summary>
        private void LogModelLogStringChanged(object sender, EventArgs e)
        {
            System.Console.WriteLine("LOG: "+ _logModel.LogString.Message);
        }

        /// <summary>
        /// When called off the UI thread it re-posts itself with the same arguments and returns, so
        /// the status text is written only on the UI thread.
        /// </summary>
        private void XnpClientModelConnectedToSupervisorChanged(object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new EventHandler(XnpClientModelConnectedToSupervisorChanged), sender, e);
                //Note: Always BeginInvoke, because Invoke lead to deadlock under some circumstances.
                return;
            }

            WriteStatusText(_xnpClientModel.ConnectedToSupervisor ? "Connected to instrument" : "Disconnected from instrument");

        }

        /// <summary>
        /// Re-posts itself to the UI thread the same way, since it enables or disables
        /// panelSettings.
        /// </summary>
        private void XnpClientModelOnSupervisorStateChanged(object sender, EventArgs eventArgs)
        {
            if (InvokeRequired)
            {
                BeginInvoke((MethodInvoker) (() => XnpClientModelOnSupervisorStateChanged(sender, eventArgs)));
                //Note: Always BeginInvoke, because Invoke lead to deadlock under some circumstances.
                return;
            }

            Console.WriteLine("State changed: " + _xnpClientModel.SupervisorState);

            // Collecting and clearing are possible only while the instrument is in
            // DefaultInstrumentState. With auto save on, reaching that state starts a download
            // straight away, on a worker thread as the collect button does.
            if (_xnpClientModel.SupervisorState == DefaultInstrumentState)
            {
                panelSettings.Enabled = true;

                if (cbAutoSave.Checked)
                {
                    btnCollectLogs_Click(this, EventArgs.Empty);
                }

            }
            else
            {
                panelSettings.Enabled = false;
            }
        }



        /// <summary>
        /// Runs on the worker thread started by btnCollectLogs_Click; setting DoneCallback before
        /// CollectLogs is what leads to CollectDone and the zip step.
        /// </summary>
        private void DoCollectLogs()
        {
            WriteStatusText("Downloading files...");

            _logManager.DoneCallback = CollectDone;
            _logManager.CollectLogs();
            
            // Caret to position 0 followed by ScrollToCaret brings the report box to its top; both
            // calls block until the UI thread has done them.
            RtfSelectionStartZero();
            RtfScrollToCaret();
        }

        /// <summary>
        /// Chooses the zip destination after a download and zips it; the order matters because
        /// ShowSaveDialog sets _saveFileName, which ZipIt then reads.
        /// </summary>
        private void CollectDone()
        {
            WriteStatusText("Download complete");
            ShowProgressbar(false);

            // If the configured folder cannot be created, the default folder is used for this and
            // later saves.
            if (!Directory.Exists(_actualOutputPath))
            {
                try
                {
                    Directory.CreateDirectory(_actualOutputPath);
                }
                catch (Exception e)
                {
                    _actualOutputPath = _defaultOutputPath;
                    Directory.CreateDirectory(_actualOutputPath);
                }
            }

            // With auto save on, the zip goes straight into the output folder under the name
            // LogManager provides; otherwise the user chooses.
            if (cbAutoSave.Checked)
            {
                _saveFileName = Path.Combine(_actualOutputPath, _logManager.OutputName);
            }
            else
            {
                // Uses Invoke, not BeginInvoke, so when called off the UI thread it returns only
                // after the dialog closes and _saveFileName holds the choice.
                ShowSaveDialog(_logManager.OutputName);
            }

            _logManager.ZipIt(_saveFileName, !_advancedMode);
        }


        /// <summary>
        /// Writes the given text to the status bar.
        /// </summary>
        /// <param name="text">Status text.</param>
        private void WriteErrorText(string text)
        {
            WriteStatusText(text, Color.Red);
        }
        private void WriteStatusText(string text)
        {
            WriteStatusText(text, Color.Black);
        }
        /// <summary>
        /// Marshals to the UI thread through BeginInvoke, so an off-thread caller goes on before
        /// the label changes.
        /// </summary>
        private void WriteStatusText(string text, Color color)
        {
            if (InvokeRequired)
            {
                BeginInvoke((MethodInvoker) (() => WriteStatusText(text, color)));
                //Note: Always BeginInvoke, because Invoke lead to deadlock under some circumstances.
                return;
            }

            //status bar 
            Console.WriteLine("STATUS: " + text);
            toolStripStatusLabelInfo.Text = text;
            toolStripStatusLabelInfo.ForeColor = color;
        }

        private void XnpClientOnConnectionEvent(object sender, XnpConnectionInfo info)
        {
            if (info.ConnectionState == XnpConnectionState.ConnectionInProgress)
                Console.WriteLine("Connecting...");
        }

        /// <summary>
        /// Title is the application title from LogManager plus an advanced-mode marker, rebuilt on
        /// load and on each toggle.
        /// </summary>
        private void UpdateMainTitle()
        {
            Text = string.Format("{0}", LogManager.GetAppTitle());
            if (_advancedMode)
            {
                Text += " <Advanced mode>";
            }
        }

        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            DisconnectInstrument();
        }

        /// <summary>
        /// UI events
        /// </summary>

        private void btnCollectLogs_Click(object sender, EventArgs e)
        {
            // Each click starts a new foreground thread, which keeps the process alive until the
            // download's work finishes; clicks are limited by panelSettings being enabled only in
            // DefaultInstrumentState.
            Action action = DoCollectLogs;
            var thread = new Thread(action.Invoke)
            {
                Name = "CollectServiceLogsWorkerThread"
            };
            thread.Start();
        }

        private void btnClearLogs_Click(object sender, EventArgs e)
        {
            // When instrument info is known the name is inserted with a leading space and quotes,
            // e.g. " 'Unit7'", giving "in instrument 'Unit7'?"; otherwise the text reads "in
            // instrument?".
            var instrumentName = "";
            if (_logManager.GetInstrumentInfoResponse != null) instrumentName = string.Format(" '{0}'", _logManager.GetInstrumentInfoResponse.InstrumentName);
            
            var result = MessageBox.Show(this, string.Format("Are you sure you want to clear the log files in instrument{0}?", instrumentName), "Clear logs", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
            if (result == DialogResult.OK)
            {
                ClearLogs();
                WriteStatusText("Log files have been deleted from the instrument");
            }
        }
        private void cbAutoCollect_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void btnOpenOutputFolder_Click(object sender, EventArgs e)
        {
            // The path is wrapped in quotes so folders with spaces, such as the default path,
            // reach explorer as one argument.
            System.Diagnostics.Process.Start("explorer.exe", "\"" + _actualOutputPath + "\"");
        }

        /// <summary>
        /// ItemCheck fires before CheckedItems is updated, so the count is adjusted by the new
        /// state: one item checked and then unchecked gives 1 - 1 = 0, which disables the clear
        /// button.
        /// </summary>
        private void clbClearLogs_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            var checkedItems = clbClearLogs.CheckedItems.Count;
            if (e.NewValue == CheckState.Checked) checkedItems++;
            if (e.NewValue == CheckState.Unchecked) checkedItems--;

            btnClearLogs.Enabled = (checkedItems > 0);
        }

        private void BtnCancelProgress_Click(object sender, EventArgs e)
        {
            _logManager.CancelProgress();
        }

        /// <summary>
        /// Order matters: the title uses the static GetAppTitle, the models must exist before the
        /// LogManager, and the settings panel stays disabled until a state change reports
        /// DefaultInstrumentState.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            UpdateMainTitle();
            InitModelViewControl();
            ShowProgressbar(false);

            _logManager = new LogManager(_xnpClientModel, this, _tempFolder, _logModel, this);


            panelSettings.Enabled = false;

            // A fixed-width font keeps the field columns built by AddToInfoLog lined up.
            rtfInfo.Font = new Font("Courier New", 9, FontStyle.Regular);

            InitializeOptions();

            WriteStatusText("");
        }

        private void Form1_KeyDown(object sender, KeyEventArgs e)
        {
            if (_advancedDetect.IsAdvancedCombo(e))
            {
                ToggleAdvancedMode();
            }
        }

        /// <summary>
        /// Flips the mode and rebuilds options and title; the new mode is not written back to the
        /// settings here.
        /// </summary>
        private void ToggleAdvancedMode()
        {
            _advancedMode = !_advancedMode;
            this.InitializeOptions();
            this.UpdateMainTitle();
        }

        private void Form1_KeyUp(object sender, KeyEventArgs e)
        {
            ;
        }

        private void rtfInfo_LinkClicked(object sender, LinkClickedEventArgs e)
        {
            ;   // Do nothing as RTF post a browse for links
        }
        /// <summary>
        /// Rebuilds the clear list each call, so toggling the mode resets the checks to the
        /// defaults: trace log and dump files checked, service log unchecked. In normal mode the
        /// list is hidden but those defaults still drive ClearLogs.
        /// </summary>
        private void InitializeOptions()
        {
            clbClearLogs.Items.Clear();
            clbClearLogs.Items.Add("Service log", false);
            clbClearLogs.Items.Add("Trace log", true);
            clbClearLogs.Items.Add("Dump files", true);
            clbClearLogs.Visible = _advancedMode;

            if (!_advancedMode)
            {
                // Shrinking to MinimumSize.Height and hiding panel1 leaves only the connection and
                // button panels in a fixed-size dialog.
                Size = new Size(Width, MinimumSize.Height);
                FormBorderStyle = FormBorderStyle.FixedDialog;
                MaximizeBox = false;
                statusStrip1.SizingGrip = false;
                rtfInfo.Visible = false;
                panel1.Visible = false;
            }
            else
            {
                Size = new Size(Width, DefaultWindowHeight);
                FormBorderStyle = FormBorderStyle.Sizable;
                SizeGripStyle = SizeGripStyle.Auto;
                MaximizeBox = true;
                statusStrip1.SizingGrip = true;
                rtfInfo.Visible = true;
                panel1.Visible = true;
            }
        }


        #region ILogReport
        public void ClearLogReport()
        {
            RtfClear();
        }

        public void AddToLogReport(string field, string value)
        {
            AddToInfoLog(field, value, _defaultRtfColor);
        }

        internal void AddToInfoLogError(string field, string value)
        {
            AddToInfoLog(field, value, Color.Red);
        }

        private void AddToInfoLog(string field, string value, Color color)
        {
            // Left-aligns the field in 20 characters: field "Serial" becomes "Serial" plus 14
            // spaces, then ":", a tab and the value.
            string info = $"{field,-20}:\t{value}";
            this.AddToInfoLog(info, color);
        }

        /// <summary>
        /// A header is a blank line, the text in upper case, then a rule of 60 dashes.
        /// </summary>
        public void AddToLogReportHeader(string info)
        {
            AddToLogReport("\n" + info.ToUpper());
            AddToLogReport("".PadLeft(60, '-'));
        }

        public void AddToLogReport(string info)
        {
            AddToInfoLog(info, _defaultRtfColor);
        }

        public void AddToLogReportError(string info)
        {
            AddToInfoLog(info, Color.Red);
        }

        public void AddToLogReportWarning(string info)
        {
            AddToInfoLog(info, Color.DarkOrange);
        }

        /// <summary>
        /// Add new text to InfoLog
        /// </summary>
        /// <param name="info"></param>
        /// <param name="color"></param>
        internal void AddToInfoLog(string info, Color color)
        {
            //TextBox info log doesn't like multi threading and Form is closed etc.
            lock (this)
            {
                // The lock keeps one caller at a time from writing the line and scrolling, so
                // lines from several threads are queued in the order they took the lock.
                Console.WriteLine("[InfoLog] " + info);

                AppendText(rtfInfo, info + "\n", color);

                RtfScrollToCaret();
            }
        }

        /// <summary>
        /// Append a text with a specific color to a control
        /// </summary>
        /// <param name="box">The text control to write to</param>
        /// <param name="text">The text</param>
        /// <param name="color">The color of the text</param>
        public static void AppendText(RichTextBox box, string text, Color color)
        {
            if (box.InvokeRequired)
            {
                box.BeginInvoke((MethodInvoker) (() => AppendText(box, text, color)));
                return;
            }
            // An empty selection at the end makes SelectionColor apply only to the appended text;
            // resetting it afterwards keeps later text in the box's own color.
            box.SelectionStart = box.TextLength;
            box.SelectionLength = 0;

            box.SelectionColor = color;
            box.AppendText(text);
            box.SelectionColor = box.ForeColor;
        }
        #endregion

        #region instrument handling

        /// <summary>
        /// Guards against closing before Form1_Load created the model and against disconnecting
        /// when no link is up.
        /// </summary>
        private void DisconnectInstrument()
        {
            if (_xnpClientModel != null && _xnpClientModel.ConnectedToSupervisor)
            {
                _xnpClientModel.XnpClient.Disconnect();
            }
        }

        #endregion instrument handling

        #region Rich Text Box ILogReport support

        /// <summary>
        /// These Rtf helpers use Invoke, so an off-thread caller waits until the box has changed.
        /// </summary>
        private void RtfClear()
        {
            if (InvokeRequired)
            {
                Invoke((MethodInvoker)(() => RtfClear()));
                return;
            }
            rtfInfo.Clear();
        }

        private void RtfScrollToCaret()
        {
            if (InvokeRequired)
            {
                Invoke((MethodInvoker)(() => RtfScrollToCaret()));
                return;
            }
            rtfInfo.ScrollToCaret();
        }

        private void RtfSelectionStartZero()
        {
            if (InvokeRequired)
            {
                Invoke((MethodInvoker)(() => RtfSelectionStartZero()));
                return;
            }
            rtfInfo.SelectionStart = 0;
        }
        /// <summary>
        /// Progress label, bar and cancel button are shown and hidden together.
        /// </summary>
        private void ShowProgressbar(bool value)
        {
            if (InvokeRequired)
            {
                BeginInvoke((MethodInvoker)(() => ShowProgressbar(value)));
                return;
            }
            toolStripStatusLabelProgress.Visible = value;
            toolStripProgressBar.Visible = value;
            btnCancelProgress.Visible = value;
        }






        #endregion Rich Text Box ILogReport support

        #region Save log report
        /// <summary>
        /// Needs instrument info from LogManager; the file name is built from the instrument name
        /// and the base name.
        /// </summary>
        public void SaveLogReport()
        {
            if (InvokeRequired)
            {
                Invoke((MethodInvoker)SaveLogReport);
                return;
            }
            _logReportFileName = _logManager.GetInstrumentInfoResponse.InstrumentName + "_" + LogReportFileNameBase;
            rtfInfo.SaveFile(_logReportFileName, RichTextBoxStreamType.PlainText);
        }

        /// <summary>
        /// Shared by ShowSaveDialog and CollectDone: the dialog writes it, or the auto-save branch
        /// does, and ZipIt reads it.
        /// </summary>
        string _saveFileName = "";
        private void ShowSaveDialog(string fileName)
        {
            if (InvokeRequired)
            {
                Invoke((MethodInvoker)(() => ShowSaveDialog(fileName)));
                return;
            }

            // Cleared first so that when the dialog is cancelled the field is left empty when
            // ZipIt reads it.
            _saveFileName = "";

            var sfd = new SaveFileDialog
            {
                Title = @"Save zipped log files to...",
                Filter = @"Zip File|*.zip",
                InitialDirectory = _actualOutputPath,
                FileName = fileName,
                RestoreDirectory = true
            };

            if (sfd.ShowDialog() != DialogResult.OK)
            {
                _logModel.LogString = new LogMessage("Skipped saving log file.");
                return;
            }

            _saveFileName = sfd.FileName;
            // The picked folder becomes the output path for later saves and for the open-folder
            // button.
            _actualOutputPath = Path.GetDirectoryName(_saveFileName);
        }


        #endregion Save log report

        #region Clear logs

        /// <summary>
        /// Passes each checked item's display text, e.g. "Trace log", to LogManager.ClearLog, so
        /// those strings and ClearLog must agree.
        /// </summary>
        private void ClearLogs()
        {
            foreach (string chk in clbClearLogs.CheckedItems)
            {
                _logManager.ClearLog(chk);
            }
        }

        #endregion Clear logs

        #region IProgress

        public string Message
        {
            get
            {
                return toolStripStatusLabelProgress.Text;
            }
            set
            {
                // A setter called off the UI thread re-runs itself there through Invoke and waits
                // for it.
                if (InvokeRequired)
                {
                    Invoke((MethodInvoker)(() => Message = value));
                    return;
                }
                toolStripStatusLabelProgress.Text = value;
            }
        }

        public int MaxValue
        {
            get
            {
                return toolStripProgressBar.Maximum;
            }
            set
            {
                if (InvokeRequired)
                {
                    Invoke((MethodInvoker)(() => MaxValue = value));
                    return;
                }
                toolStripProgressBar.Maximum = value;
            }
        }

        public int Value
        {
            get
            {
                return toolStripProgressBar.Value;
            }
            set
            {
                if (InvokeRequired)
                {
                    Invoke((MethodInvoker)(() => Value = value));
                    return;
                }

                // Zero hides the progress controls and leaves the bar's value as it was; any other
                // value shows them first. The value must lie within the bar's Minimum and
                // MaxValue, which ProgressBar enforces.
                if (value == 0)
                {
                    ShowProgressbar(false);
                    return;
                }
                ShowProgressbar(true);

                toolStripProgressBar.Value = value;
            }
        }

        #endregion IProgress
    }

}
