/*
 * Declares a service log view that raises collect, clear and cancel requests, with only collect
 * carrying typed arguments. It holds an instrument name and receives per-device status lists,
 * progress snapshots and completion results.
 */
using System;
using System.Collections.Generic;
using Brimeto.Xnp.Common.Models;

namespace Brimeto.Xnp.Common.Views
{
    public interface IServiceLogView
    {
        #region Events

        event EventHandler<CollectServiceLogRequestedEventArgs> CollectServiceLogRequested;
        event EventHandler ClearServiceLogRequested;
        event EventHandler CancelCollectServiceLogRequested;

        #endregion

        #region Properties

        string InstrumentName { get; set; }

        #endregion

        #region Methods

        void SetCollectedDeviceServiceLogStatus(List<DeviceServiceLogStatus> deviceServiceLogStatusList);

        void SetServiceLogProgress(ServiceLogStatus serviceLogStatus);

        /// <summary>
        /// Collect and clear completions both use ServiceLogDone, whose parameterless form means
        /// failure with an empty message.
        /// </summary>
        void SetCollectServiceLogDone(ServiceLogDone serviceLogDone);

        void SetClearServiceLogDone(ServiceLogDone serviceLogDone);
        #endregion
    }
}
