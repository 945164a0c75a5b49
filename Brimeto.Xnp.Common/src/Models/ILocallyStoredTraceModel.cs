/*
 * Declares a model for collecting traces stored on devices: a list of per-device trace status
 * entries that can be added to, cleared and read, progress state as a message, maximum and current
 * value, and two unsigned per-device limits. The status list and the progress state each have a
 * change event, while the two limits raise none.
 */
using System;
using System.Collections.Generic;

namespace Brimeto.Xnp.Common.Models
{
    public interface ILocallyStoredTraceModel
    {
        #region Events

        event EventHandler CollectedDeviceTraceStatusChanged;
        event EventHandler LocallyStoredTraceProgressChanged;

        #endregion

        #region Properties

        string ProgressMessage { get; set; }
        Int32 ProgressMax { get; set; }
        Int32 ProgressValue { get; set; }
        UInt32 MaxNumberOfTraceCollectedForOneDevice { get; set; }
        UInt32 MaxNumberOfTraceEventsPerDevice { get; set; }

        #endregion

        #region Methods

        void AddDeviceTraceStatus(DeviceTraceStatus deviceTraceStatus);
        void ClearDeviceTraceStatus();
        List<DeviceTraceStatus> GetDeviceTraceStatusList();

        #endregion
    }
}
