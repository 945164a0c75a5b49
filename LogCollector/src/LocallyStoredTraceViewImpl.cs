/*
 * This view drives collection and clearing of traces stored locally. It raises events asking for
 * trace collection, clearing or cancelling. It also receives device status, progress and
 * completion callbacks, which it forwards to the info log, the progress indicator and the log
 * model. CollectTraceLogs must run before the status and done callbacks, because it sets the zip
 * path and resets the device list and the cancel flag that they read. A collection that succeeds
 * without being cancelled has its zip extracted by ZipHelper and then deleted.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Brimeto.Xnp.Common.HelpClasses;
using Brimeto.Xnp.Common.Models;
using Brimeto.Xnp.Common.Views;


namespace LogCollector
{
    internal class LocallyStoredTraceViewImpl : ILocallyStoredTraceView
    {
        public event EventHandler<CollectLocallyStoredTraceRequestedEventArgs> CollectLocallyStoredTraceRequested;

        public event EventHandler ClearLocallyStoredTraceRequested;

        public event EventHandler CancelCollectLocallyStoredTraceRequested;

        public string InstrumentName { get; set; }

        /// <summary>
        /// Device types already reported in the current collection. It is created by
        /// CollectTraceLogs, so status callbacks depend on that call having run.
        /// </summary>
        private List<int> _devicesCollected;
        /// <summary>
        /// Switched to "." once creating it fails.
        /// </summary>
        private string _defaultTraceFileDirectory = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), @"Contoso\Trace"); 
        private string _fileName;
        /// <summary>
        /// Set by Cancel and cleared by each CollectTraceLogs. While it is set, even a successful
        /// completion is reported as failed and its zip is left alone.
        /// </summary>
        private bool _progressCancelled;

        public LocallyStoredTraceViewImpl(ILogReport infoLog, ILogModel logModel, IProgress progress)
        {
            _logModel = logModel;
            _infoLog = infoLog;
            _progress = progress;
            _progressCancelled = false;
        }

        public void SetCollectedDeviceTraceStatus(List<DeviceTraceStatus> deviceTraceStatusList)
        {
            string msg;
            foreach (DeviceTraceStatus item in deviceTraceStatusList)
            {
                // Each device type is logged once per collection, however often its status
                // repeats. Matching is by type, so two entries sharing a type log only the first
                // name.
                if (!_devicesCollected.Contains(item.DeviceType))
                {
                    // The name is left-aligned in 12 characters, so "Disk" with "ok" gives "Disk
                    // => ok".
                    msg = string.Format("{0,-12} => {1}", item.DeviceName, item.Message);
                    _infoLog.AddToLogReport(msg);
                    _devicesCollected.Add(item.DeviceType);
                }
            }
        }


        public void SetLocallyStoredTraceProgress(LocallyStoredTraceStatus locallyStoredTraceStatus)
        {
            Console.WriteLine("PROGRESS TEXT: " + locallyStoredTraceStatus.Message);

            _progress.Message = locallyStoredTraceStatus.Message;
            _progress.MaxValue = locallyStoredTraceStatus.ProgressMax;
            // Clamps the value to the maximum, so current 120 with max 100 shows 100.
            _progress.Value = Math.Min(locallyStoredTraceStatus.ProgressCurrent, locallyStoredTraceStatus.ProgressMax);
        }

        public void SetCollectLocallyStoredTraceDone(LocallyStoredTraceDone locallyStoredTraceDone)
        {
            if (locallyStoredTraceDone.Success && !_progressCancelled)
            {
                // An empty message gets the default text.
                if (locallyStoredTraceDone.Message != string.Empty)
                {
                    _logModel.LogString.Message = locallyStoredTraceDone.Message;
                }
                else
                {
                    _logModel.LogString.Message = "Locally stored trace collected.";
                }
                // The file named by the most recent CollectTraceLogs is extracted before it is
                // deleted.
                ZipHelper.ExtractZipFile(_fileName, "", "TraceLogs");
                File.Delete(_fileName);
            }
            else
            {
                // Covers both a reported failure and a success that arrived after Cancel.
                _logModel.LogString.Message = locallyStoredTraceDone.Message + " Collect failed!";
            }
        }

        public void SetClearLocallyStoredTraceDone(LocallyStoredTraceDone locallyStoredTraceDone)
        {
            if (locallyStoredTraceDone.Success)
            {
                _logModel.LogString.Message = "Locally strored trace successfully cleared.";
            }
            else
            {
                _logModel.LogString.Message = "Clear trace failed:" + locallyStoredTraceDone.Message;
            }
        }

        public void Cancel()
        {
            // The flag is set before the event is raised, so a completion arriving afterwards is
            // treated as failed.
            _progressCancelled = true;
            _infoLog.AddToLogReportWarning("(Collect cancelled...)");
            if (CancelCollectLocallyStoredTraceRequested != null)
            {
                CancelCollectLocallyStoredTraceRequested(this, new EventArgs());
            }
        }

        private ILogReport _infoLog;
        private IProgress _progress;

        // Collect trace logs from instrument and save it in local PC
        public void CollectTraceLogs()
        {
            // Both are reset so each collection starts with no devices reported and no
            // cancellation.
            _devicesCollected = new List<int>();
            _progressCancelled = false;
            if (CollectLocallyStoredTraceRequested != null)
            {
                // For example "Unit7_" plus the timestamp plus "_collected_trace.zip"; the prefix
                // is omitted when InstrumentName is null or empty. The file name is joined with
                // the trace directory.
                string name = Path.Combine(_defaultTraceFileDirectory, string.Format("{0}{1}_collected_trace.zip", 
                    string.IsNullOrEmpty(InstrumentName)?"":InstrumentName + "_", FileHelper.TimeStampAsString(DateTime.Now)));
                _fileName = name;
                // If creation fails, the error is logged and the exception stops the request from
                // being raised. _fileName already points into the old directory; only later runs
                // use ".".
                if (!Directory.Exists(_defaultTraceFileDirectory))
                {
                    try
                    {
                        Directory.CreateDirectory(_defaultTraceFileDirectory);
                    }
                    catch (Exception ex)
                    {
                        string error = string.Format("Trace error: Could not create directory <{0}>, {1}", _defaultTraceFileDirectory, ex.Message);
                        _logModel.LogString.Message = error;
                        _defaultTraceFileDirectory = ".";
                        throw new Exception(error);
                    }
                }
                // The handler gets the same path stored in _fileName, which the done callback
                // later extracts and deletes.
                if (CollectLocallyStoredTraceRequested != null)
                    CollectLocallyStoredTraceRequested(this, new CollectLocallyStoredTraceRequestedEventArgs(name, 1800000, //0x36EE80 -> 30 mins
                        0));
            }
        }

        //Clear all trace logs from instrument
        public void ClearAllTraceLogs()
        {
            // No result comes back here; the outcome arrives through
            // SetClearLocallyStoredTraceDone.
            if (ClearLocallyStoredTraceRequested != null)
            {
                ClearLocallyStoredTraceRequested(this, new System.EventArgs());
            }
        }

        private ILogModel _logModel;
    }
}
