using Brimeto.Xnp.Common.Commands;
using Brimeto.Xnp.Common.HelpClasses;
using Brimeto.Xnp.Common.Models;
using Brimeto.Xnp.Common.Views;
using Brimeto.Xnp.Wrapper;

namespace Brimeto.Xnp.Common.Controllers
{
    /// <summary>
    /// Controller for XNP Battery handling
    /// </summary>
    public class BatteryStatusController
    {
        private const byte BatteryInterfaceId = 96;
        private const byte PowerChangedMessageId = 1;

        private readonly IXnpClientModel _xnpClientModel;
        private readonly ILogModel _logModel;
        private readonly IBatteryModel _batteryModel;
        private readonly IBatteryView _batteryView;

        /// <summary>
        /// Constructor for the controller
        /// </summary>
        /// <param name="xnpClientModel"></param>
        /// <param name="logModel"></param>
        /// <param name="batteryModel"></param>
        /// <param name="batteryView"></param>
        public BatteryStatusController(IXnpClientModel xnpClientModel, ILogModel logModel, IBatteryModel batteryModel, IBatteryView batteryView)
        {
            _xnpClientModel = xnpClientModel;
            _logModel = logModel;
            _batteryModel = batteryModel;
            _batteryView = batteryView;

            _batteryModel.BatteryStatusChanged += BatteryModelBatteryStatusChanged;
            _batteryModel.SubscribeToPowerChangeEventsChanged += BatteryModelSubscribeToPowerChangeEventsChanged;

            _batteryView.UpdateStatusRequested += BatteryViewUpdateStatusRequested;
            _batteryView.SubscribeToPowerChangeEvents += BatteryViewSubscribeToPowerChangeEvents;
            _batteryView.UnsubscribeToPowerChangeEvents += BatteryViewUnsubscribeToPowerChangeEvents;

            _xnpClientModel.XnpClient.SupervisorHandler.FiEvent += SupervisorHandlerFiEvent;
            _xnpClientModel.ConnectedToSupervisorChanged += XnpClientModelConnectedToSupervisorChanged;
        }

        /// <summary>
        /// Event Handler for ConnectedToSupervisorChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void XnpClientModelConnectedToSupervisorChanged(object sender, System.EventArgs e)
        {
            // On disconnect the shown status is dropped and the subscription flag is turned off.
            // Turning the flag off raises SubscribeToPowerChangeEventsChanged, whose handler sends
            // no unsubscribe command while disconnected and only refreshes the view.
            if (_xnpClientModel.ConnectedToSupervisor == false)
            {
                _batteryModel.Status = null;
                _batteryModel.SubscribeToPowerChangeEvents = false;
            }
        }

        /// <summary>
        /// Event Handler for FiEvents 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="headFi"></param>
        /// <param name="eventData"></param>
        private void SupervisorHandlerFiEvent(object sender, Core.XnpProtocol.FiHeader headFi, Types.Devices.IEventData eventData)
        {
            // Only power-changed events from the battery interface are taken; every other
            // supervisor event passes through untouched. The type check below also ignores a
            // matching header whose payload is of another type.
            if (headFi.InterfaceId == BatteryInterfaceId && headFi.MessageId == PowerChangedMessageId)
            {
                if (eventData is Core.Battery.PowerChanged_Event)
                {
                    _batteryModel.Status = (eventData as Core.Battery.PowerChanged_Event).Status;
                }
            }
        }

        /// <summary>
        /// Event handler for UpdateStatus events from the view
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BatteryViewUpdateStatusRequested(object sender, System.EventArgs e)
        {
            Core.Battery.BatteryStatus_Response response;
            // A failed status request sets the status to null, so the view shows no value at all
            // rather than a stale one.
            if (SupervisorCommands.GetBatteryStatus(_xnpClientModel, _logModel, out response).IsOk)
            {
                _batteryModel.Status = response.Status;
            }
            else
            {
                _batteryModel.Status = null;
            }
        }

        /// <summary>
        /// Event handler for UnsubscribeToPowerChangeEvents events from the view
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BatteryViewUnsubscribeToPowerChangeEvents(object sender, System.EventArgs e)
        {
            _batteryModel.SubscribeToPowerChangeEvents = false;
        }


        /// <summary>
        /// Event handler for SubscribeToPowerChangeEvents events from the view
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BatteryViewSubscribeToPowerChangeEvents(object sender, System.EventArgs e)
        {
            _batteryModel.SubscribeToPowerChangeEvents = true;
        }

        /// <summary>
        /// BatteryStatus changed in the model
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BatteryModelBatteryStatusChanged(object sender, BatteryStatusEventArgs e)
        {
            // The view always receives the status together with the current subscription flag, so
            // both parts of the display stay in step.
            _batteryView.UpdateStatus(e.Status, _batteryModel.SubscribeToPowerChangeEvents);
        }

        /// <summary>
        /// BatteryModel SubscribeToPowerChangeEvents changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BatteryModelSubscribeToPowerChangeEventsChanged(object sender, SubscribeToPowerChangeEventsEventArgs e)
        {
            // Subscribe and unsubscribe commands are sent only while connected. Their results are
            // not checked, so the flag can read true even when the instrument refused the request.
            if (_xnpClientModel.ConnectedToSupervisor)
            {
                if (e.SubscribeToPowerChangeEvents)
                {
                    SupervisorCommands.SubscribeForPowerChangeEvents(_xnpClientModel, _logModel);
                }
                else
                {
                    SupervisorCommands.UnSubscribeFromPowerChangeEvents(_xnpClientModel, _logModel);
                }
            }
            else
            {
                // reset back to false if we are not connected
                if (_batteryModel.SubscribeToPowerChangeEvents)
                {
                    // Setting the flag back to false raises this handler again. The inner check
                    // stops that second pass from resetting the flag once more, so the recursion
                    // ends after one extra call.
                    _batteryModel.SubscribeToPowerChangeEvents = false;
                }
            }

            // And update view
            _batteryView.UpdateStatus(_batteryModel.Status, _batteryModel.SubscribeToPowerChangeEvents);
        }
    }
}
