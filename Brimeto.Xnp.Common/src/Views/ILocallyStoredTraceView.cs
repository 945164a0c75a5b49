/*
 * Declares a view for traces stored on devices. It raises collect, clear and cancel requests,
 * where only collect carries typed arguments. It holds an instrument name and receives per-device
 * status lists, progress updates and the results of collect and clear.
 */
using System;
using System.Collections.Generic;
using Brimeto.Xnp.Common.Models;

namespace Brimeto.Xnp.Common.Views
{
    public interface ILocallyStoredTraceView
    {
        #region Events

        event EventHandler<CollectLocallyStoredTraceRequestedEventArgs> CollectLocallyStoredTraceRequested;
        event EventHandler ClearLocallyStoredTraceRequested;
        event EventHandler CancelCollectLocallyStoredTraceRequested;

        #endregion

        #region Properties

        string InstrumentName { get; set; }

        #endregion

        #region Methods

        void SetCollectedDeviceTraceStatus(List<DeviceTraceStatus> deviceTraceStatusList);

        void SetLocallyStoredTraceProgress(LocallyStoredTraceStatus locallyStoredTraceStatus);

        void SetCollectLocallyStoredTraceDone(LocallyStoredTraceDone locallyStoredTraceDone);

        void SetClearLocallyStoredTraceDone(LocallyStoredTraceDone locallyStoredTraceDone);
        #endregion
    }
}
