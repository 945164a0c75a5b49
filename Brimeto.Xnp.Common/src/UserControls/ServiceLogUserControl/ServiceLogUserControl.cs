/*
 * Windows Forms view for collecting and clearing instrument service logs. Its buttons raise events
 * for a listener, which reports back through the Set methods. Those methods may be called from any
 * thread and re-post themselves to the UI thread with BeginInvoke. Collecting asks for a zip file
 * path and saves its folder in the application settings. It then raises CollectServiceLogRequested
 * on a new thread and blocks in a modal wait window until SetCollectServiceLogDone closes it with
 * OK or the user cancels. Per-device status lines stored beforehand are appended to the final
 * collect message.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Brimeto.Xnp.Common.HelpClasses;
using Brimeto.Xnp.Common.Models;
using Brimeto.Xnp.Common.Properties;
using Brimeto.Xnp.Common.Views;

namespace Brimeto.Xnp.Common.UserControls.ServiceLogUserControl
{
    public partial class ServiceLogUserControl : UserControl, IServiceLogView
    {
        #region Fields

        /// <summary>
        /// One wait window is reused for every collect, and the progress and completion updates all
        /// target it.
        /// </summary>
        private readonly FormCollectWait _formCollectWait = new FormCollectWait();
        private readonly SaveFileDialog _saveFileDialog = new SaveFileDialog();
        /// <summary>
        /// Starts as a ServiceLog folder under the user's documents folder. It is replaced by the
        /// saved setting when one exists, and by the folder of each file the user chooses.
        /// </summary>
        private string _defaultServiceLogDirectory = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), @"Brimeto\ServiceLog");

        private List<DeviceServiceLogStatus> _deviceServiceLogStatus = new List<DeviceServiceLogStatus>();

        #endregion

        #region Ctors and Dtors

        /// <summary>
        /// Default constructor, set initial button enable properties and initial folder for saving service logs.
        /// </summary>
        public ServiceLogUserControl()
        {
            InitializeComponent();

            _saveFileDialog.Title = @"Save zipped service log files to...";
            _saveFileDialog.Filter = @"Zip File|*.zip";
            if (Settings.Default.DefaultServiceLogDirectory != string.Empty)
            {
                _defaultServiceLogDirectory = Settings.Default.DefaultServiceLogDirectory;
            }

            // The control starts disabled, so its buttons do not respond until Enabled is set to
            // true.
            Enabled = false;
        }
        #endregion

        #region IServiceLogView Implementation

        public event EventHandler<CollectServiceLogRequestedEventArgs> CollectServiceLogRequested; 
        public event EventHandler ClearServiceLogRequested;
        public event EventHandler CancelCollectServiceLogRequested;

        public string InstrumentName { get; set; }

        public void SetCollectedDeviceServiceLogStatus(List<DeviceServiceLogStatus> deviceServiceLogStatusList)
        {
            // Keeps the list reference itself, not a copy. SetCollectServiceLogDone reads it when
            // building its message, so it must be set before that call to be included.
            _deviceServiceLogStatus = deviceServiceLogStatusList;
        }

        public void SetServiceLogProgress(ServiceLogStatus serviceLogStatus)
        {
            // When called off the UI thread, the method posts itself there asynchronously and
            // returns at once.
            if (this.InvokeRequired)
            {
                MethodInvoker invoker = () => this.SetServiceLogProgress(serviceLogStatus);
                this.BeginInvoke(invoker);
                return;
            }

            _formCollectWait.Status = serviceLogStatus.Message;
            _formCollectWait.Progress.Maximum = serviceLogStatus.ProgressMax;
            // Maximum is set first and Value is capped at it. A reported current of 12 with a
            // maximum of 10 shows 10 instead of making the progress bar throw.
            _formCollectWait.Progress.Value = Math.Min(serviceLogStatus.ProgressCurrent, _formCollectWait.Progress.Maximum);
        }

        public void SetCollectServiceLogDone(ServiceLogDone serviceLogDone)
        {
            if (this.InvokeRequired)
            {
                MethodInvoker invoker = () => this.SetCollectServiceLogDone(serviceLogDone);
                this.BeginInvoke(invoker);
                return;
            }

            // Closing with OK makes the pending ShowDialog in ButtonCollectClick return OK, so no
            // cancel event follows.
            if (_formCollectWait.Visible)
            {
                _formCollectWait.Done(DialogResult.OK);
            }

            // With device messages A and B, the suffix is a newline, a blank line, then A and B on
            // their own lines. With no statuses it is a single newline.
            var ready = "\n";
            foreach (var deviceServiceLogStatus in _deviceServiceLogStatus)
            {
                ready += "\n" + deviceServiceLogStatus.Message;
            }

            if (serviceLogDone.Success)
            {
                // A success with an empty message falls back to a generic text.
                if (serviceLogDone.Message != string.Empty)
                {
                    MessageBox.Show(serviceLogDone.Message + ready, @"Collect ready");
                }
                else
                {
                    MessageBox.Show(@"Service logs collected." + ready, @"Collect ready");
                }
            }
            else
            {
                MessageBox.Show(serviceLogDone.Message + ready, @"Collect failed");
            }
        }

        public void SetClearServiceLogDone(ServiceLogDone serviceLogDone)
        {
            if (this.InvokeRequired)
            {
                MethodInvoker invoker = () => this.SetClearServiceLogDone(serviceLogDone);
                this.BeginInvoke(invoker);
                return;
            }

            if (serviceLogDone.Success)
            {
                MessageBox.Show("Service logs successfully cleared.");
            }
            else
            {
                MessageBox.Show(serviceLogDone.Message);
            }
        }

        #endregion

        #region Event Handlers

        private void ButtonCollectClick(object sender, EventArgs e)
        {
            if (CollectServiceLogRequested != null)
            {
                // With InstrumentName "X", the name is X_ followed by the timestamp and
                // _collected_service_logs.zip. Without a name, the prefix and its underscore are
                // dropped.
                string defaultFileName = String.Format("{0}{1}_collected_service_logs.zip",
                                            String.IsNullOrEmpty(InstrumentName) ? "" : InstrumentName + "_",
                                            FileHelper.TimeStampAsString(DateTime.Now));

                // create directory if it does not exist
                if (!Directory.Exists(_defaultServiceLogDirectory))
                {
                    try
                    {
                        Directory.CreateDirectory(_defaultServiceLogDirectory);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(String.Format("Could not create directory <{0}>, {1}", _defaultServiceLogDirectory, ex.Message));
                        // If the folder cannot be created, the dialog starts in the current
                        // working directory instead.
                        _defaultServiceLogDirectory = ".";
                    }
                }

                _saveFileDialog.InitialDirectory = _defaultServiceLogDirectory;
                _saveFileDialog.FileName = defaultFileName;

                if (_saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    // The chosen file's folder becomes the default for the next collect and is
                    // saved to settings before collection starts.
                    Settings.Default.DefaultServiceLogDirectory = _defaultServiceLogDirectory = Path.GetDirectoryName(_saveFileDialog.FileName);
                    Settings.Default.Save();

                    // notify event listeners
                    if (CollectServiceLogRequested != null)
                    {
                        // Invoke 'CollectServiceLogRequested' in a new thread
                        ThreadStart threadStart = new ThreadStart(() => 
                            CollectServiceLogRequested.Invoke(this, new CollectServiceLogRequestedEventArgs(_saveFileDialog.FileName)));
                        // The event runs on its own thread so the UI thread can go on to show the
                        // wait window and handle the progress and done updates posted to it.
                        Thread collectLocallyStoredWorkerThread = new Thread(threadStart) { Name = @"collectLocallyStoredWorkerThread" };
                        collectLocallyStoredWorkerThread.Start();

                        // ShowDialog blocks here until the wait window closes. Cancel results from
                        // its Cancel button or from closing the window, and it only raises
                        // CancelCollectServiceLogRequested; the collection thread itself is not
                        // stopped here.
                        if (_formCollectWait.ShowDialog() == DialogResult.Cancel)
                        {
                            // notify event listeners
                            if (CancelCollectServiceLogRequested != null)
                            {
                                CancelCollectServiceLogRequested.Invoke(this, new EventArgs());
                            }
                        }
                    }   
                }
            }
        }

        private void ButtonClearAllClick(object sender, EventArgs e)
        {
            // The default button is No, so pressing Enter does not clear. Only a Yes answer raises
            // ClearServiceLogRequested, and it does so on the UI thread.
            if (MessageBox.Show("All service logs in the instrument will be cleared. \nContinue?", @"Clear All Service Logs",
                                MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2)
                == DialogResult.Yes)
            {
                // notify event listeners
                if (ClearServiceLogRequested != null)
                {
                    ClearServiceLogRequested.Invoke(this, new EventArgs());
                }
            }
        }
        #endregion
    }
}
