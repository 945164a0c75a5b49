/*
 * Hosts the "Collect All" and "Clear All" buttons for locally stored trace and turns clicks into
 * events for the view's owner. On "Collect All" it asks for a zip file path and raises the collect
 * event on a new worker thread. While that runs, the UI thread stays in a modal wait dialog.
 * Progress and completion come back through SetLocallyStoredTraceProgress and
 * SetCollectLocallyStoredTraceDone. Both marshal to the UI thread with BeginInvoke, so they can be
 * called from that worker thread. The completion message also lists each message from the device
 * status list stored by SetCollectedDeviceTraceStatus.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Brimeto.Xnp.Common.HelpClasses;
using Brimeto.Xnp.Common.Properties;
using Brimeto.Xnp.Common.UserControls.ServiceLogUserControl;
using Brimeto.Xnp.Common.Views;

namespace Brimeto.Xnp.Common.UserControls.LocallyStoredTraceUserControl
{
    public partial class LocallyStoredTraceUserControl : UserControl, ILocallyStoredTraceView
    {
        #region private fields
        /// <summary>
        /// One wait dialog is reused for every collect; ButtonCollectClick shows it and
        /// SetCollectLocallyStoredTraceDone closes it.
        /// </summary>
        private readonly FormCollectWait _formCollectWait = new FormCollectWait();
        private readonly SaveFileDialog _saveFileDialog = new SaveFileDialog();
        /// <summary>
        /// Fallback folder under the user's Documents, used only while the saved setting is empty.
        /// </summary>
        private string _defaultTraceFileDirectory = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), @"Brimeto\Trace");
        /// <summary>
        /// Starts as an empty list so a done message can be built even if
        /// SetCollectedDeviceTraceStatus was never called.
        /// </summary>
        private List<Brimeto.Xnp.Common.Models.DeviceTraceStatus> _deviceTraceStatus = new List<Brimeto.Xnp.Common.Models.DeviceTraceStatus>();
        #endregion

        #region public fields
        /// <summary>
        /// Raised on a worker thread, not the UI thread, with the chosen zip path in the event
        /// args.
        /// </summary>
        public event EventHandler<CollectLocallyStoredTraceRequestedEventArgs> CollectLocallyStoredTraceRequested;
        public event EventHandler ClearLocallyStoredTraceRequested;
        /// <summary>
        /// Raised on the UI thread when the wait dialog returns Cancel.
        /// </summary>
        public event EventHandler CancelCollectLocallyStoredTraceRequested;
        #endregion

        #region public properties
        /// <summary>
        /// Optional prefix for the suggested zip file name; null or empty means no prefix.
        /// </summary>
        public string InstrumentName { get; set; }
        #endregion

        #region constructor
        public LocallyStoredTraceUserControl()
        {
            InitializeComponent();
            _saveFileDialog.Title = "Save zipped trace files to...";
            _saveFileDialog.Filter = "Zip File|*.zip";
            if (Settings.Default.DefaultTraceFileDirectory != string.Empty)
            {
                // A folder saved by an earlier collect takes precedence over the Documents
                // default.
                _defaultTraceFileDirectory = Settings.Default.DefaultTraceFileDirectory;
            }
            // The control starts disabled, so its buttons cannot be clicked until something sets
            // Enabled to true.
            Enabled = false;
        }
        #endregion

        #region public functions

        public void SetCollectedDeviceTraceStatus(List<Brimeto.Xnp.Common.Models.DeviceTraceStatus> deviceTraceStatusList)
        {
            // Stores the caller's list itself, not a copy; its messages are read when the next
            // collect finishes.
            _deviceTraceStatus = deviceTraceStatusList;
        }

        /// <summary>
        /// Set progress on collect operation
        /// </summary>
        /// <param name="locallyStoredTraceStatus">progress</param>
        public void SetLocallyStoredTraceProgress(LocallyStoredTraceStatus locallyStoredTraceStatus)
        {
            // BeginInvoke queues the update without blocking the calling thread, so a worker can
            // post progress while the UI thread sits in the modal wait dialog.
            if (InvokeRequired)
            {
                MethodInvoker method = () => SetLocallyStoredTraceProgress(locallyStoredTraceStatus);
                BeginInvoke(method);
                return;
            }

            _formCollectWait.Status = locallyStoredTraceStatus.Message;
            _formCollectWait.Progress.Maximum = locallyStoredTraceStatus.ProgressMax;
            // ProgressBar rejects a Value above Maximum, so the current count is clamped; for
            // example, current 120 with max 100 gives Value 100.
            _formCollectWait.Progress.Value = Math.Min(locallyStoredTraceStatus.ProgressCurrent, _formCollectWait.Progress.Maximum);
        }

        /// <summary>
        /// Set collect done
        /// </summary>
        /// <param name="locallyStoredTraceDone">if done and status</param>
        public void SetCollectLocallyStoredTraceDone(LocallyStoredTraceDone locallyStoredTraceDone)
        {
            if (InvokeRequired)
            {
                MethodInvoker method = () => SetCollectLocallyStoredTraceDone(locallyStoredTraceDone);
                BeginInvoke(method);
                return;
            }

            if (_formCollectWait.Visible)
            {
                // Closing with OK makes the ShowDialog call in ButtonCollectClick return without
                // raising the cancel event.
                _formCollectWait.Done(DialogResult.OK);
            }

            // The text starts with one newline and then adds each device message on its own line;
            // for messages "A" and "B" it becomes "\n\nA\nB", and with no devices it is a single
            // newline.
            string extraString = "\n";
            foreach (Brimeto.Xnp.Common.Models.DeviceTraceStatus deviceTraceStatus in _deviceTraceStatus)
            {
                extraString += "\n" + deviceTraceStatus.Message;
            }

            if (locallyStoredTraceDone.Success)
            {
                // On success an empty message falls back to a generic text; on failure the given
                // message is shown as is.
                if (locallyStoredTraceDone.Message != string.Empty)
                {
                    MessageBox.Show(locallyStoredTraceDone.Message + extraString, "Collect ready");
                }
                else
                {
                    MessageBox.Show("Locally stored trace collected." + extraString, "Collect ready");
                }
            }
            else
            {
                MessageBox.Show(locallyStoredTraceDone.Message + extraString, "Collect failed");
            }
        }

        /// <summary>
        /// Set clear locally storage trace done
        /// </summary>
        /// <param name="locallyStoredTraceDone">clear ok and message</param>
        public void SetClearLocallyStoredTraceDone(LocallyStoredTraceDone locallyStoredTraceDone)
        {
            if (InvokeRequired)
            {
                MethodInvoker method = () => SetClearLocallyStoredTraceDone(locallyStoredTraceDone);
                BeginInvoke(method);
                return;
            }

            // On failure the message comes only from the done object, without the device list used
            // for collect.
            if (locallyStoredTraceDone.Success)
            {
                MessageBox.Show("Locally strored trace successfully cleared.");
            }
            else
            {
                MessageBox.Show(locallyStoredTraceDone.Message);
            }
        }

        #endregion

        #region user interface callbacks

        /// <summary>
        ///  Button CollectAll has been pressed
        /// </summary>
        private void ButtonCollectClick(object sender, EventArgs e)
        {
            if (CollectLocallyStoredTraceRequested != null)
            {
                // For instrument "X1" this gives "X1_<timestamp>_collected_trace.zip"; with no
                // name it gives "<timestamp>_collected_trace.zip".
                string suggestedFileName = string.Format("{0}{1}_collected_trace.zip", string.IsNullOrEmpty(InstrumentName) ? "" : InstrumentName + "_", FileHelper.TimeStampAsString(DateTime.Now));
                if (!Directory.Exists(_defaultTraceFileDirectory))
                {
                    try
                    {
                        Directory.CreateDirectory(_defaultTraceFileDirectory);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(string.Format("Could not create directory <{0}>, {1}", _defaultTraceFileDirectory, ex.Message));
                        // If the folder cannot be created, the dialog starts in the current
                        // directory instead.
                        _defaultTraceFileDirectory = ".";
                    }
                }
                _saveFileDialog.InitialDirectory = _defaultTraceFileDirectory;
                _saveFileDialog.FileName = suggestedFileName;
                if (_saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    // The folder of the chosen file is kept both in the field and in the saved
                    // settings, so the next dialog and the next run start there.
                    Settings.Default.DefaultTraceFileDirectory = _defaultTraceFileDirectory = Path.GetDirectoryName(_saveFileDialog.FileName);
                    Settings.Default.Save();
                    if (CollectLocallyStoredTraceRequested != null)
                    {
                        // The handler runs on its own thread so that the UI thread is free to show
                        // the modal wait dialog and process the marshalled progress updates.
                        ThreadStart workerThread = () => CollectLocallyStoredTraceRequested(this, new CollectLocallyStoredTraceRequestedEventArgs(_saveFileDialog.FileName));
                        new Thread(workerThread) { Name = "collectLocallyStoredWorkerThread" }.Start();
                        // ShowDialog blocks here until SetCollectLocallyStoredTraceDone closes the
                        // dialog or the user cancels it.
                        if (_formCollectWait.ShowDialog() == DialogResult.Cancel)
                        {
                            if (CancelCollectLocallyStoredTraceRequested != null)
                            {
                                CancelCollectLocallyStoredTraceRequested(this, new EventArgs());
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        ///  Button ClearAll has been pressed
        /// </summary>
        private void ButtonClearAllClick(object sender, EventArgs e)
        {
            if (ClearLocallyStoredTraceRequested != null)
            {
                // Raised on the UI thread; the result is expected back through
                // SetClearLocallyStoredTraceDone.
                ClearLocallyStoredTraceRequested(this, new EventArgs());
            }
        }

        #endregion
    }

}
