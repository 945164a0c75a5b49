/*
 * Holds the battery status and whether the application should subscribe to power change events,
 * raising an event when either is set. Status raises BatteryStatusChanged on every assignment,
 * even with an equal value. SubscribeToPowerChangeEvents raises its event only when the value
 * actually changes. Handlers run synchronously inside the setter, before it returns.
 */
namespace Brimeto.Xnp.Common.Models
{
    using System;
    using Brimeto.Core.Battery;

    public class BatteryStatusEventArgs : EventArgs
    {
        /// <summary>
        /// The setter is public, so a handler can replace Status on its own event args without
        /// changing the model's stored value.
        /// </summary>
        public BatteryStatus Status { get; set; }

        public BatteryStatusEventArgs(BatteryStatus status)
        {
            Status = status;
        }
    }

    public class SubscribeToPowerChangeEventsEventArgs : EventArgs
    {
        public bool SubscribeToPowerChangeEvents { get; set; }

        public SubscribeToPowerChangeEventsEventArgs(bool subscribeToPowerChangeEvents)
        {
            SubscribeToPowerChangeEvents = subscribeToPowerChangeEvents;
        }
    }

    public class BatteryModel : IBatteryModel
    {
        #region IBatteryModel

        /// <summary>
        /// Report data received from device
        /// </summary>
        public event EventHandler<BatteryStatusEventArgs> BatteryStatusChanged;

        /// <summary>
        /// Notify application to subscribe (or un-subscribe) on power change events
        /// </summary>
        public event EventHandler<SubscribeToPowerChangeEventsEventArgs> SubscribeToPowerChangeEventsChanged;

        public BatteryStatus Status
        {
            get
            {
                return _batteryStatus;
            }

            set
            {
                // There is no equality check here, so assigning the same status again still
                // notifies and listeners must tolerate repeats.
                _batteryStatus = value;
                OnBatteryStatusChanged();
            }
        }

        public bool SubscribeToPowerChangeEvents
        {
            get
            {
                return _subscribeToPowerChangeEvents;
            }

            set
            {
                // Assigning the current value again is ignored, so listeners see only real
                // transitions, starting from the default of false.
                if (_subscribeToPowerChangeEvents != value)
                {
                    _subscribeToPowerChangeEvents = value;
                    OnSubscribeToPowerChangeEventsChanged();
                }
            }
        }

        #endregion

        private BatteryStatus _batteryStatus;
        private bool _subscribeToPowerChangeEvents;

        private void OnBatteryStatusChanged()
        {
            if (BatteryStatusChanged != null)
            {
                // The args carry the value stored at the time of raising; with no subscribers the
                // change is stored silently.
                BatteryStatusChanged(this, new BatteryStatusEventArgs(_batteryStatus));
            }
        }

        private void OnSubscribeToPowerChangeEventsChanged()
        {
            if (SubscribeToPowerChangeEventsChanged != null)
            {
                SubscribeToPowerChangeEventsChanged(this, new SubscribeToPowerChangeEventsEventArgs(_subscribeToPowerChangeEvents));
            }
        }
    }
}
