/*
 * Declares a model for service log collection: per-device service log status entries that can be
 * added, cleared and read as a list, plus progress message, maximum and current value, with one
 * event for status changes and one for progress.
 */
using System;
using System.Collections.Generic;

namespace Brimeto.Xnp.Common.Models
{
    public interface IServiceLogModel
    {
        #region Events

        event EventHandler CollectedServiceLogStatusChanged;
        event EventHandler ServiceLogProgressChanged;

        #endregion

        #region Properties

        string ProgressMessage { get; set; }
        Int32 ProgressMax { get; set; }
        Int32 ProgressValue { get; set; }

        #endregion

        #region Methods

        void AddDeviceServiceLogStatus(DeviceServiceLogStatus deviceServiceLogStatus);
        void ClearDeviceServiceLogStatus();
        List<DeviceServiceLogStatus> GetDeviceServiceLogStatusList();

        #endregion
    }
}
