/*
 * Records the outcome of collecting locally stored traces from each device, along with the
 * progress of that collection, and reports changes to listeners through two events. Entries go in
 * through AddDeviceTraceStatus and are wiped by ClearDeviceTraceStatus, and both raise the status
 * event. ProgressValue, ProgressMax and ProgressMessage share the progress event. The two limit
 * properties are plain storage and raise nothing.
 */
namespace Brimeto.Xnp.Common.Models
{
    using System;
    using System.Collections.Generic;
    using Brimeto.Xnp.Common.Controllers;

    /// <summary>
    /// One device's result: its identity, the error code of the collection process and a free-text
    /// message.
    /// </summary>
    public class DeviceTraceStatus
    {
        public string DeviceName { get; set; }
        public int DeviceSerial { get; set; }
        public int DeviceType { get; set; }
        public LocallyStoredTraceProcess.ProcessErrorCode Status { get; set; }
        public string Message { get; set; }

        public DeviceTraceStatus(string deviceName, int deviceSerial, int deviceType, LocallyStoredTraceProcess.ProcessErrorCode status, string message)
        {
            DeviceName = deviceName;
            DeviceSerial = deviceSerial;
            DeviceType = deviceType;
            Status = status;
            Message = message;
        }
    }

    /// <summary>
    /// Holds per-device collection results and progress; each change to a list or progress field
    /// raises the matching event.
    /// </summary>
    public class LocallyStoredTraceModel : ILocallyStoredTraceModel
    {
        /// <summary>
        /// Service report about collected status from GetLocallyStoredTrace command
        /// </summary>
        public event EventHandler CollectedDeviceTraceStatusChanged;

        public event EventHandler LocallyStoredTraceProgressChanged;

        // State variables
        private int _progressValue;
        private int _progressMax;

        /// <summary>
        /// Entries are not checked for duplicates, so adding the same device twice lists it twice
        /// and raises two events.
        /// </summary>
        public void AddDeviceTraceStatus(DeviceTraceStatus deviceTraceStatus)
        {
            _deviceTraceStatusList.Add(deviceTraceStatus);
            OnCollectedDeviceTraceStatusChanged();
        }

        /// <summary>
        /// The event fires even when the list was already empty, so listeners always hear about a
        /// clear.
        /// </summary>
        public void ClearDeviceTraceStatus()
        {
            _deviceTraceStatusList.Clear();
            OnCollectedDeviceTraceStatusChanged();
        }

        /// <summary>
        /// Returns copies, so callers can't change the stored entries or the list.
        /// </summary>
        public List<DeviceTraceStatus> GetDeviceTraceStatusList()
        {
            return _deviceTraceStatusList.ConvertAll(status => new DeviceTraceStatus(status.DeviceName, status.DeviceSerial, status.DeviceType, status.Status, status.Message));
        }

        public int ProgressValue
        {
            get
            {
                return _progressValue;
            }

            set
            {
                // Progress events fire only on real changes; setting the same value again raises
                // nothing.
                if (_progressValue != value)
                {
                    _progressValue = value;
                    OnLocallyStoredTraceProgressChanged();
                }
            }
        }

        /// <summary>
        /// Unlike the progress fields, changing either limit raises no event, so listeners must
        /// read it themselves.
        /// </summary>
        public uint MaxNumberOfTraceCollectedForOneDevice { get; set; }

        /// <summary>
        /// ProgressMax is not checked against ProgressValue. Setting both to new values raises two
        /// separate progress events, one per setter.
        /// </summary>
        public int ProgressMax
        {
            get
            {
                return _progressMax;
            }

            set
            {
                if (_progressMax != value)
                {
                    _progressMax = value;
                    OnLocallyStoredTraceProgressChanged();
                }
            }
        }

        public string ProgressMessage
        {
            get
            {
                return _progressMessage;
            }

            set
            {
                // The field starts empty rather than null; the static string.Equals compares
                // safely even after null has been assigned.
                if (!string.Equals(_progressMessage, value))
                {
                    _progressMessage = value;
                    OnLocallyStoredTraceProgressChanged();
                }
            }
        }

        public uint MaxNumberOfTraceEventsPerDevice { get; set; }

        /// <summary>
        /// The null check keeps an unsubscribed event from throwing. Handlers run synchronously,
        /// before Add, Clear or the setter returns.
        /// </summary>
        private void OnCollectedDeviceTraceStatusChanged()
        {
            if (CollectedDeviceTraceStatusChanged != null)
            {
                CollectedDeviceTraceStatusChanged(this, new EventArgs());
            }
        }

        private void OnLocallyStoredTraceProgressChanged()
        {
            if (LocallyStoredTraceProgressChanged != null)
            {
                LocallyStoredTraceProgressChanged(this, new EventArgs());
            }
        }

        /// <summary>
        /// The list is changed only inside Add and Clear, which keeps every change paired with a
        /// status event.
        /// </summary>
        private readonly List<DeviceTraceStatus> _deviceTraceStatusList = new List<DeviceTraceStatus>();

        private string _progressMessage = string.Empty;
    }
}
