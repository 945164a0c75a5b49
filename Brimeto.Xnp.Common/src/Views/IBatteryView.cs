/*
 * Declares a battery view that raises requests to refresh the status and to subscribe to or
 * unsubscribe from power-change events, and that displays a status together with the current
 * subscription flag.
 */
using System;
using Brimeto.Core.Battery;

namespace Brimeto.Xnp.Common.Views
{
    public interface IBatteryView
    {
        #region Events

        event EventHandler UpdateStatusRequested;
        event EventHandler SubscribeToPowerChangeEvents;
        event EventHandler UnsubscribeToPowerChangeEvents;

        #endregion

        #region Methods

        void UpdateStatus(BatteryStatus status, bool subscribeToPowerChangeEvents);

        #endregion
    }
}
