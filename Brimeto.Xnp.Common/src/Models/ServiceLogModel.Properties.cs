/*
 * Collects one status record per device from a service log run and notifies listeners whenever
 * that collection changes. DeviceServiceLogStatus is a mutable record of name, serial, type,
 * result code and message. ServiceLogModel keeps these records in a private list, raises
 * CollectedServiceLogStatusChanged after each add or clear, and hands out only copies.
 */
using System;
using System.Collections.Generic;
using Brimeto.Xnp.Common.Controllers;

namespace Brimeto.Xnp.Common.Models
{
    public class DeviceServiceLogStatus
    {
        public string DeviceName { get; set; }
        public int DeviceSerial { get; set; }
        public int DeviceType { get; set; }
        public ServiceLogProcess.ProcessErrorCode Status { get; set; }
        public string Message { get; set; }

        public DeviceServiceLogStatus(string deviceName, int deviceSerial, int deviceType, ServiceLogProcess.ProcessErrorCode status, string message)
        {
            DeviceName      = deviceName;
            DeviceSerial    = deviceSerial;
            DeviceType      = deviceType;
            Status          = status;
            Message         = message;
        }
    }

    public partial class ServiceLogModel : IServiceLogModel
    {
        private readonly List<DeviceServiceLogStatus> _deviceServiceLogStatusList = new List<DeviceServiceLogStatus>();
        public event EventHandler CollectedServiceLogStatusChanged;

        public void AddDeviceServiceLogStatus(DeviceServiceLogStatus deviceServiceLogStatus)
        {
            _deviceServiceLogStatusList.Add(deviceServiceLogStatus);
            OnCollectedServiceLogStatusChanged();
        }

        public void ClearDeviceServiceLogStatus()
        {
            // Raises the change event even when the list was already empty.
            _deviceServiceLogStatusList.Clear();
            OnCollectedServiceLogStatusChanged();
        }

        public List<DeviceServiceLogStatus> GetDeviceServiceLogStatusList()
        {
            // Each entry is rebuilt field by field, so callers can edit or keep the returned
            // records without changing the stored ones.
            return _deviceServiceLogStatusList.ConvertAll(status => new DeviceServiceLogStatus(status.DeviceName, status.DeviceSerial, status.DeviceType, status.Status, status.Message));
        }

        private void OnCollectedServiceLogStatusChanged()
        {
            if (CollectedServiceLogStatusChanged != null)
                CollectedServiceLogStatusChanged(this, new System.EventArgs());
        }
    }
}
