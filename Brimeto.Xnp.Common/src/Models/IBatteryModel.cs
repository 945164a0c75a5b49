/*
 * Declares a model holding a battery status and a power-change subscription flag, each paired with
 * an event whose typed arguments carry the change to listeners.
 */
using System;
using Brimeto.Core.Battery;

namespace Brimeto.Xnp.Common.Models
{
    public interface IBatteryModel
    {
        #region Public event methods

        event EventHandler<BatteryStatusEventArgs> BatteryStatusChanged;

        event EventHandler<SubscribeToPowerChangeEventsEventArgs> SubscribeToPowerChangeEventsChanged;

        #endregion

        #region Public properties

        BatteryStatus Status { get; set; }

        bool SubscribeToPowerChangeEvents { get; set; }

        #endregion
    }
}
