/*
 * Wires a connection view to an XNP client model and its supervisor handler: view events (connect,
 * set state, grid clicks, option changes) are turned into model changes or supervisor commands,
 * and model events are mirrored back into the view. The model's XnpList of devices and clients is
 * rebuilt into the model's DataTable, which is detached from the grid while it changes and then
 * reattached as the grid's data source. A connection state change fetches device and client info,
 * subscribes to network events and selects the supervisor, and a disconnect or link loss undoes
 * this. Callbacks that can arrive off the UI thread are sent back through the parent control's
 * BeginInvoke. The constructor subscribes to all events, then runs InitView and InitModel, so the
 * model's event sources must exist before construction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Brimeto.Xnp.Wrapper;
using Brimeto.Xnp.Common.Views;
using Brimeto.Xnp.Common.Models;
using Brimeto.Xnp.Common.Commands;
using Brimeto.Xnp.Common.HelpClasses;
using Brimeto.Xnp.Common.UserControls;
using ConnectionUserControl = Brimeto.Xnp.Common.UserControls.ConnectionUserControl;
using Brimeto.Core.Supervisor;
using Brimeto.Core;
using Brimeto.Core.CommonTypes;
using System.Data;
using Brimeto.Types;

namespace Brimeto.Xnp.Common.Controllers
{
    public class XnpClientController : IXnpClientController
    {
        /// <summary>
        /// When true, a failed protocol compatibility check after connecting is only logged: no
        /// dialog is shown and the connection is kept.
        /// </summary>
        public bool NoMessageBoxIfProtocolCompatibilityCheckFails { get; set; }
        
        /// <summary>
        /// All four collaborators are passed in by the caller and kept for the controller's
        /// lifetime; none of them is disposed here.
        /// </summary>
        private readonly ILogModel _logModel;
        /// <summary>
        /// Used only to marshal handlers onto the UI thread; when it is null, handlers run on
        /// whichever thread raised the event.
        /// </summary>
        private readonly Control _parentControl;
        private readonly IConnectionView _view;
        private readonly IXnpClientModel _xnpClientModel;
        
        public XnpClientController(Control parentControl, IConnectionView view, IXnpClientModel xnpClientModel, ILogModel logModel)
        {
            _parentControl = parentControl;
            _view = view;
            _xnpClientModel = xnpClientModel;
            _logModel = logModel;

            // Subscriptions come before InitView and InitModel, so model changes made by InitModel
            // (wanted state, SetStateOnConnect) already reach the view through the handlers below.
            NoMessageBoxIfProtocolCompatibilityCheckFails = false;

            _xnpClientModel.ConnectedToSupervisorChanged += ModelConnectedToSupervisorChanged;
            _xnpClientModel.XnpList.XnpListChanged += XnpListXnpListChanged;
            _xnpClientModel.XnpList.DeviceHandlerChanged += XnpList_DeviceHandlerChanged;
            _xnpClientModel.ViewClientsChanged += XnpClientModelViewClientsChanged;
            _xnpClientModel.CurrentXnpTypeChanged += XnpClientModelCurrentXnpTypeChanged;
            _xnpClientModel.SupervisorStateChanged += XnpClientModelSupervisorStateChanged;
            _xnpClientModel.WantedSupervisorStateChanged += XnpClientModelWantedSupervisorStateChanged;
            _xnpClientModel.SetStateOnConnectChanged += XnpClientModelSetStateOnConnectChanged;
            
            _view.ConnectButtonClicked += ViewConnectButtonClicked;
            _view.SetStateButtonClicked += ViewSetStateButtonClicked;
            _view.CellContentClick += ViewCellContentClick;
            _view.CellClick += ViewCellClick;
            _view.ViewClientChanged += ViewViewClientChanged;
            _view.SetStateOnConnectChanged += ViewSetStateOnConnectChanged;
            _view.WantedSupervisorStateChanged += ViewWantedSupervisorStateChanged;

            InitView();
            InitModel();
        }

        public void ConnectToInstrument()
        {
            Connect();
        }

        public void DisconnectFromInstrument()
        {
            Disconnect();
        }

        /// <summary>
        /// Register the client to the currently selected device
        /// </summary>
        /// <returns>Returns true if client is registered, false otherwise.</returns>
        public bool RegisterClientToSelectedDevice()
        {
            // For the supervisor (DeviceType 0xFF), RegisterClientToDevice returns at once, so the
            // result is just whatever IsRegistered reports; a non-Device selection returns false.
            bool retVal = false;

            //if the currently selected instrument is a device
            if (_xnpClientModel.CurrentXnpType is Device)
            {
                //register the client to the device        
                RegisterClientToDevice(_xnpClientModel.CurrentXnpType as Device);
                
                //check if the client is registered to the device
                retVal = (_xnpClientModel.CurrentXnpType as Device).IsRegistered();
            }

            return retVal;
        }

        /// <summary>
        /// Unregister the client from the currently selected device
        /// </summary>
        /// <returns>Returns true if client is unregistered, false otherwise.</returns>
        public bool UnregisterClientFromSelectedDevice()
        {
            // Same pattern as registration: for the supervisor the unregister call does nothing,
            // so the result is the negation of IsRegistered; a non-Device selection returns false.
            bool retVal = false;

            //if the currently selected instrument is a device
            if (_xnpClientModel.CurrentXnpType is Device)
            {
                //unregister the client from the device        
                UnregisterClientFromDevice(_xnpClientModel.CurrentXnpType as Device);

                //check if the client is unregistered from the device
                retVal = !(_xnpClientModel.CurrentXnpType as Device).IsRegistered();
            }

            return retVal;
        }

        private void XnpClientModelWantedSupervisorStateChanged(object sender, EventArgs e)
        {
            _view.WantedSupervisorState = _xnpClientModel.WantedSupervisorState;
        }

        private void XnpClientModelSetStateOnConnectChanged(object sender, EventArgs e)
        {
            _view.SetStateOnConnect = _xnpClientModel.SetStateOnConnect;
        }

        private void XnpClientModelSupervisorStateChanged(object sender, EventArgs e)
        {
            _view.CurrentSupervisorState = _xnpClientModel.SupervisorState;
        }

        private void ViewWantedSupervisorStateChanged(object sender, EventArgs e)
        {
            _xnpClientModel.WantedSupervisorState = _view.WantedSupervisorState;
        }

        private void ViewSetStateOnConnectChanged(object sender, EventArgs e)
        {
            _xnpClientModel.SetStateOnConnect = _view.SetStateOnConnect;
        }

        private void ViewSetStateButtonClicked(object sender, EventArgs e)
        {
            // Sends the model's wanted state to the supervisor; SupervisorCommands reads what it
            // needs from the model and writes its outcome to the log model.
            SupervisorCommands.SetState(_xnpClientModel, _logModel);
        }

        private void XnpClientModelCurrentXnpTypeChanged(object sender, EventArgs e)
        {
            // Maps the new selection to a grid row by comparing each row's Address text, parsed as
            // UInt16, with the selected item's address; the first match wins, so a device and a
            // client sharing an address would select the earlier row.
            foreach (DataRow tableRow in _xnpClientModel.Table.Rows)
            {
                // When CurrentXnpType is null no row matches and the previous grid selection
                // stays; the status line then shows "Client: " with nothing after it, because the
                // null Client concatenates as an empty string.
                if (_xnpClientModel.CurrentXnpType != null && (TU16)UInt16.Parse(tableRow["Address"].ToString()) == _xnpClientModel.CurrentXnpType.Address)
                {
                    _view.SelectedXnpTypeIndex = _xnpClientModel.Table.Rows.IndexOf(tableRow);
                    break;
                }
            }
            SetStatusString();
        }

        private void ViewViewClientChanged(object sender, ConnectionUserControl.ViewClientsCheckedChangeEventargs e)
        {
            _xnpClientModel.ViewClients = e.ViewClients;
        }

        private void XnpClientModelViewClientsChanged(object sender, EventArgs e)
        {
            UpdateDataTable();
        }

        private void XnpList_DeviceHandlerChanged(object sender, XnpTypeList.DeviceHandlerChangedEventArgs e)
        {
            // The grid is detached while the Registered cells change, so it does not react to each
            // cell edit, and is reattached at the end.
            _view.DataGridViewDataSource = null;
            // The row count is read before the lock is taken, so the loop relies on no other code
            // adding or removing rows during the update.
            int tableRows = _xnpClientModel.Table.Rows.Count;
            lock(_xnpClientModel.Table)
                for (int i = 0; i < tableRows; i++)
                {
                    // Only rows whose address matches and whose serial is not the "----" client
                    // marker are touched, which limits the update to device rows.
                    if (e.Device.Address == (TU16)UInt16.Parse(_xnpClientModel.Table.Rows[i]["Address"].ToString()) && ((string)_xnpClientModel.Table.Rows[i]["DeviceSerial"]) != "----")
                    {
                        if (e.Device.IsRegistered())
                            _xnpClientModel.Table.Rows[i]["Registered"] = true;
                        else
                            _xnpClientModel.Table.Rows[i]["Registered"] = false;                            
                    }
                }
            _view.DataGridViewDataSource = _xnpClientModel.Table;
        }

        private void ViewCellClick(object sender, DataGridViewCellEventArgs e)
        {
            //if no row is currently selected we skip this method
            if (e.RowIndex == -1) { return; }

            //we extract some device specific information from the currently selected instrument
            string deviceAddress = (string)_xnpClientModel.Table.Rows[e.RowIndex]["Address"];
            // A serial of "----" is the marker UpdateDataTable writes for client rows; it decides
            // below whether to look the address up as a device or as a client.
            string deviceSerial = (string)_xnpClientModel.Table.Rows[e.RowIndex]["DeviceSerial"];
            // Throws FormatException if the Address cell does not hold a decimal number in the
            // UInt16 range.
            UInt16 intDeviceAddress = UInt16.Parse(deviceAddress);

            //if the currently selected row in the table contains a device
            if (deviceSerial != "----")
                _xnpClientModel.CurrentXnpType = _xnpClientModel.XnpList.GetDevice(intDeviceAddress);                
            else
                _xnpClientModel.CurrentXnpType = _xnpClientModel.XnpList.GetClient(intDeviceAddress);            
        }

        /// <summary>
        /// Acts on CurrentXnpType, which ViewCellClick sets from the clicked row, rather than on
        /// the row at e.RowIndex; the checkbox cell is then rewritten to match the model's actual
        /// registration state.
        /// </summary>
        private void ViewCellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            _view.DataGridViewDataSource = null;
            // Only a click in the Registered column changes anything; any other column just
            // detaches and reattaches the data source.
            if (IsItColumnRegistered(e.ColumnIndex))
            {
                if (_xnpClientModel.CurrentXnpType is Device)
                {                    
                    Device currentDevice = _xnpClientModel.CurrentXnpType as Device;
                    if (!currentDevice.IsRegistered())
                    {
                        // The supervisor is not registered through a command: its existing handler
                        // from the client is assigned directly and stored in the list, which
                        // raises no request.
                        if (currentDevice.DeviceType == 0xFF)
                        {
                            // Setting it on both the Device object and the list keeps the two in
                            // step, in the same way RegisterClientToDevice updates only through
                            // the list.
                            currentDevice.DeviceHandler = _xnpClientModel.XnpClient.SupervisorHandler;
                            _xnpClientModel.XnpList.SetDeviceHandler(currentDevice.Address, _xnpClientModel.XnpClient.SupervisorHandler);
                        }
                        else
                            RegisterClientToDevice(currentDevice);
                    }
                    //this is all just to avoid unregistering from the supervisor
                    //it's the only XnpDeviceHandler we don't actually keep a reference to, so we
                    //can't unregister the client it, and we need to simply set the reference to null
                    else if (currentDevice.DeviceType != 0xFF)
                        UnregisterClientFromDevice(currentDevice);
                    else
                        _xnpClientModel.Table.Rows[e.RowIndex][e.ColumnIndex] = true;
                }
                else
                    _xnpClientModel.Table.Rows[e.RowIndex][e.ColumnIndex] = false;

                // Refreshes the status line so the "(registered)" suffix follows the new state.
                SetStatusString();
            }
            _view.DataGridViewDataSource = _xnpClientModel.Table;
        }

        private void UnregisterClientFromDevice(Device device)
        {
            // Both a missing device and the supervisor are ignored here, so callers may pass any
            // selection unchecked.
            if (device == null || device.DeviceType == 0xFF)
                return; //we don't allow client registration for the supervisor

            // Unregisters using the handler stored on the device; the list entry is cleared only
            // when the request reports success, so a failed request leaves the device shown as
            // registered.
            IRequestInfo requestInfo = SupervisorCommands.UnregisterClientFromDevice(_xnpClientModel, _logModel, device.DeviceHandler);

            if (requestInfo.IsOk)
                _xnpClientModel.XnpList.SetDeviceHandler(device.Address, null);
        }
        
        private void RegisterClientToDevice(Device device)
        {
            if (device == null || device.DeviceType == 0xFF)
                return; //we don't allow client registration for the supervisor

            IXnpDeviceHandler xnpDeviceHandler;
            // The command takes the model rather than the device and returns a new handler through
            // the out parameter; that handler is stored under device.Address only when the request
            // succeeded.
            IRequestInfo requestInfo = SupervisorCommands.RegisterClientToDevice(_xnpClientModel, _logModel, out
                                                                                                                                   xnpDeviceHandler);

            if (requestInfo.IsOk)
                _xnpClientModel.XnpList.SetDeviceHandler(device.Address, xnpDeviceHandler);
        }

        private void XnpListXnpListChanged(object sender, EventArgs e)
        {
            UpdateDataTable();                        
        }

        /// <summary>
        /// Its signature matches SupervisorHandler_NetworkEvent so the handler can queue itself
        /// onto the UI thread through BeginInvoke.
        /// </summary>
        delegate void SupervisorHandlerNetworkEventDelegate(object sender, Network_Event networkEvent);
        
        private void SupervisorHandler_NetworkEvent(object sender, Network_Event networkEvent)
        {
            // Network events can arrive on a non-UI thread; the event is re-posted to the parent
            // control's thread and this call returns, so the list changes below run only on the UI
            // thread.
            if (_parentControl != null && _parentControl.InvokeRequired)
            {
                _parentControl.BeginInvoke(new SupervisorHandlerNetworkEventDelegate(SupervisorHandler_NetworkEvent),
                                           new[] { sender, networkEvent });
                return;
            }

            // Reasons other than the four handled below are ignored. Each list change raises
            // XnpListChanged, which rebuilds the grid through UpdateDataTable.
            switch (networkEvent.Reason)
            {
                case NetworkEventReason.ClientAdded:
                    // Clients are keyed by address and name; removal below uses the same pair for
                    // clients and devices.
                    _xnpClientModel.XnpList.Add(new Client(networkEvent.Device.Address, (string)networkEvent.Device.Name));
                    break;
                case NetworkEventReason.ClientRemoved:
                    _xnpClientModel.XnpList.Remove(networkEvent.Device.Address, networkEvent.Device.Name);
                    break;
                case NetworkEventReason.DeviceAdded:
                    _xnpClientModel.XnpList.Add(new Device(networkEvent.Device.DeviceType, networkEvent.Device.SerialNumber,networkEvent.Device.Address, (string)networkEvent.Device.Name));
                    break;
                case NetworkEventReason.DeviceRemoved:
                    _xnpClientModel.XnpList.Remove(networkEvent.Device.Address, networkEvent.Device.Name);
                    break;
            }
        }
        
        private void ViewConnectButtonClicked(object sender, EventArgs e)
        {
            // The button acts as a toggle: connected or link-down states disconnect, unconnected
            // states connect, and any other state does nothing.
            switch (_xnpClientModel.XnpClient.ConnectionState)
            {
                case XnpConnectionState.ConnectedToSupervisor:
                case XnpConnectionState.LinkDown:
                    Disconnect();
                    break;
                case XnpConnectionState.NonSpecifiedState:
                case XnpConnectionState.NotConnected:
                    Connect();
                    break;
            }
        }
        
        private void ModelConnectedToSupervisorChanged(object sender, EventArgs e)
        {
            // Same UI-thread marshalling as the network event handler; the re-posted call runs the
            // whole method later on the parent control's thread.
            if (_parentControl != null && _parentControl.InvokeRequired)
            {
                _parentControl.BeginInvoke(new EventHandler(ModelConnectedToSupervisorChanged), new[] { sender, e });
                return;
            }

            // we can simply (re)set the protocol to null here as it will be correctly set again each time
            //  we connect and after we have requested the protocol version from the instrument.
            //  if we never get an answer, then it'll simply remain unset, indicating that we don't know.
            _xnpClientModel.InstrumentProtocol = null;

            switch (_xnpClientModel.XnpClient.ConnectionState)
            {
                case XnpConnectionState.ConnectedToSupervisor:
                    {
                        GetDeviceInfo_Response getDeviceInfoResponse;
                        // The zero arguments are passed to the device-info query as given; on
                        // success the reply's device list replaces the devices in XnpList.
                        IRequestInfo requestInfo = SupervisorCommands.GetDeviceInfo(_xnpClientModel, _logModel, 0, 0, 0, out
                                                                                                                                  getDeviceInfoResponse);
                        if (requestInfo.IsOk)
                            _xnpClientModel.XnpList.UpdateDevices(getDeviceInfoResponse.Devices);

                        GetClientInfo_Response getClientInfoResponse;
            
                        requestInfo = SupervisorCommands.GetClientInfo(_xnpClientModel, _logModel, 0, out getClientInfoResponse);
                        if (requestInfo.IsOk)
                            _xnpClientModel.XnpList.UpdateClients(getClientInfoResponse.Clients);

                        // The supervisor is looked up at address 65535; when it is present it gets
                        // the client's supervisor handler and becomes the selection, which is why
                        // UpdateDataTable shows it as registered.
                        Device supervisorDeviceInList = _xnpClientModel.XnpList.GetDevice(65535);
                        if (supervisorDeviceInList != null)
                        {
                            supervisorDeviceInList.DeviceHandler = _xnpClientModel.XnpClient.SupervisorHandler;
                            _xnpClientModel.CurrentXnpType = supervisorDeviceInList;
                            SetStatusString();
                        }
                            
                        // This subscription is paired with the unsubscribe in the NotConnected and
                        // LinkDown branches, so each connect adds the handler once and each loss
                        // of connection removes it.
                        _xnpClientModel.XnpClient.SupervisorHandler.NetworkEvent += SupervisorHandler_NetworkEvent;
                        _logModel.StatusString = new LogMessage("<Connected>", LogFormat.Connected);
                        
                        // Get state
                        SupervisorCommands.GetState(_xnpClientModel, _logModel);

                        // instrument doesn't send network & state events on connect - so we'll have to simulate it:

                        // Get and save protocol version
                        Brimeto.Xnp.Common.HelpClasses.ProtocolHelper.GetInstrumentProtocolVersion(_xnpClientModel, _logModel);

                        // LinkStatus is set last in each branch, after the list, selection and log
                        // have been updated.
                        _view.LinkStatus = ConnectionLinkState.Connected;
                        break;
                    }
                case XnpConnectionState.NotConnected:
                    {
                        // On disconnect or link loss the list and the selection are cleared, and
                        // the state is reset to None, so nothing stale stays on screen.
                        _xnpClientModel.XnpList.Clear();
                        // The handler is removed from the same SupervisorHandler it was added to
                        // on connect.
                        _xnpClientModel.XnpClient.SupervisorHandler.NetworkEvent -= SupervisorHandler_NetworkEvent;
                        _xnpClientModel.CurrentXnpType = null;
                        _logModel.StatusString = new LogMessage("<Disconnected>", LogFormat.Disconnected);
                        // Resetting to None also pushes None to the view through
                        // XnpClientModelSupervisorStateChanged.
                        _xnpClientModel.SupervisorState = StateId.None;
                        _view.LinkStatus = ConnectionLinkState.Disconnected;
                        break;
                    }
                case XnpConnectionState.LinkDown:
                    {
                        // Same cleanup as NotConnected; only the log message and the link status
                        // differ.
                        _xnpClientModel.XnpList.Clear();
                        _xnpClientModel.XnpClient.SupervisorHandler.NetworkEvent -= SupervisorHandler_NetworkEvent;
                        _xnpClientModel.CurrentXnpType = null;
                        _logModel.StatusString = new LogMessage("<Link Down>", LogFormat.Disconnected);
                        _xnpClientModel.SupervisorState = StateId.None;
                        _view.LinkStatus = ConnectionLinkState.LinkDown;
                        break;
                    }
                case XnpConnectionState.NonSpecifiedState:
                    {
                        // An unspecified state changes only the link indicator; the list and
                        // selection are kept.
                        _view.LinkStatus = ConnectionLinkState.NotDefined;
                        break;
                    }
            }
            // Runs for every state, including ones not matched above, so the view's connected flag
            // always follows the model.
            _view.ConnectedToSupervisor = _xnpClientModel.ConnectedToSupervisor;
        }

        private bool IsItColumnRegistered(int columnIndex)
        {
            // Column index 4 is taken to be the Registered checkbox column; reordering the table's
            // columns needs a matching change here.
            return(columnIndex == 4);
        }

        private void SetStatusString()
        {
            if (_xnpClientModel.CurrentXnpType is Device)
            {
                var device = _xnpClientModel.CurrentXnpType as Device;
                // Example: a registered device gives "Device: " plus the device's string form plus
                // " (registered)"; anything that is not a Device, including null, goes to the
                // client branch.
                _logModel.StatusString = new LogMessage("Device: " + device + (device.IsRegistered() ? " (registered)" : " (not registerered)"),LogFormat.CurrentXnpType);
            }
            else
            {
                var client = _xnpClientModel.CurrentXnpType as Client;
                _logModel.StatusString = new LogMessage("Client: " + client, LogFormat.CurrentXnpType);
            }
        }

        private void InitView()
        {
            List<System.Net.IPAddress> remoteIPAddressList = new List<System.Net.IPAddress>();
            List<System.Net.IPAddress> localIPAddressList = new List<System.Net.IPAddress>();
            // Each list holds the default address first and then the latest one used, in that
            // order, as the choices offered by the view.
            remoteIPAddressList.Add(_xnpClientModel.DefaultRemoteIPAddress);
            remoteIPAddressList.Add(_xnpClientModel.LatestRemoteIPAddress);
            localIPAddressList.Add(_xnpClientModel.DefaultLocalIPAddress);
            localIPAddressList.Add(_xnpClientModel.LatestLocalIPAddress);
            
            // Ports are formatted with the invariant culture so that int.Parse in Connect reads
            // them back.
            _view.CurrentRemotePort = _xnpClientModel.DefaultRemotePortNumber.ToString(System.Globalization.CultureInfo.InvariantCulture);
            _view.CurrentLocalPort = _xnpClientModel.DefaultLocalPortNumber.ToString(System.Globalization.CultureInfo.InvariantCulture);
            _view.LocalIPList = localIPAddressList;
            _view.RemoteIPList = remoteIPAddressList;
            // Every StateId value, None included, is offered as a wanted supervisor state.
            _view.SupervisorStates = Enum.GetValues(typeof(StateId)).Cast<StateId>().ToList();
        }

        private void InitModel()
        {
            // An INVALID access level is replaced with SetCfgDesc, and a missing access level
            // callback with one that always returns 0, so later commands always have both.
            if (_xnpClientModel.AccessLevel == InstrumentAccessLevel.INVALID)
                _xnpClientModel.AccessLevel = InstrumentAccessLevel.SetCfgDesc;
            if (_xnpClientModel.AccessLevelCallback == null)
                _xnpClientModel.AccessLevelCallback = delegate { return 0; };

            // With no stored wanted state, the supervisor is set to Run on connect by default.
            if (_xnpClientModel.WantedSupervisorState == StateId.None)
            {
                // Also sets SetStateOnConnect, so a model with no saved choice starts with Run
                // selected and applied on connect.
                _xnpClientModel.WantedSupervisorState = StateId.Run;
                _xnpClientModel.SetStateOnConnect = true;
            }

            // Subscribed once here for the controller's lifetime, unlike the network event, which
            // is added and removed on each connect and disconnect.
            _xnpClientModel.XnpClient.SupervisorHandler.StateChangeEvent += OnSupervisorHandlerStateChangeEvent;
        }
        
        private void OnSupervisorHandlerStateChangeEvent(object sender, StateChange_Event stateChangeEvent)
        {
            // Only NewState reasons update the model; any other reason of a state change event is
            // ignored.
            if (stateChangeEvent.Reason == StateChangeEventReason.NewState)
            {
                _xnpClientModel.SupervisorState = stateChangeEvent.ToState;
            }
        }

        private void UpdateDataTable()
        {
            // The selection is saved before the table is cleared so it can be found again in the
            // rebuilt table.
            XnpType currentlySelectedInstrument = _xnpClientModel.CurrentXnpType;
            
            // The view is locked and then the XnpList, in that order; other code that takes both
            // locks has to use the same order.
            lock(_view)
            {
                _view.DataGridViewDataSource = null;
                // The table is rebuilt from scratch on every list or ViewClients change, so all
                // rows reflect the list exactly as it is at this moment.
                _xnpClientModel.Table.Rows.Clear();
                lock(_xnpClientModel.XnpList)
                {
                    List<XnpType> instrumentList = _xnpClientModel.XnpList.GetWholeList();
                    foreach (var instrument in instrumentList)
                    {
                        DataRow row = _xnpClientModel.Table.NewRow();
                        Device device = instrument as Device;
                        Client client;
                        // Devices always get a row; clients get one only while ViewClients is set,
                        // and entries that are neither produce no row.
                        if (device != null)
                        {
                            row["DeviceName"] = device.Name;
                            row["DeviceType"] = device.DeviceType.ToString();
                            row["DeviceSerial"] = device.SerialNumber.ToString();
                            row["Address"] = device.Address.ToString();
                            // The supervisor is always shown as registered because it is reached
                            // through the client's own supervisor handler rather than a
                            // registration.
                            if (device.DeviceType == 0xFF)
                                row["Registered"] = true;
                            else
                                row["Registered"] = device.IsRegistered();
                            _xnpClientModel.Table.Rows.Add(row);
                        }
                        else if (_xnpClientModel.ViewClients)
                        {
                            client = instrument as Client;
                            if (client != null)
                            {
                                row["DeviceName"] = client.Name;
                                // The "----" values in DeviceType and DeviceSerial mark a client
                                // row; ViewCellClick and XnpList_DeviceHandlerChanged rely on this
                                // marker.
                                row["DeviceType"] = "----";
                                row["DeviceSerial"] = "----";
                                row["Address"] = client.Address;
                                row["Registered"] = false;
                                _xnpClientModel.Table.Rows.Add(row);
                            }
                        }
                    }
                    // attach the grid to the table after the table is filled. 
                    // this way the grid will not get events for everu new row and redraw grid for each row.
                    _view.DataGridViewDataSource = _xnpClientModel.Table;

                    // With an empty table nothing is selected and CurrentXnpType is left as it
                    // was.
                    if (_xnpClientModel.Table.Rows.Count > 0)
                    {
                        int currenDeviceIndex;
                        // Without clients the grid rows are the devices only, so the index in
                        // GetAllDevices is used as the row index; this matches only while that
                        // list orders devices the same way as GetWholeList.
                        if (!_xnpClientModel.ViewClients)
                        {
                            var devices = _xnpClientModel.XnpList.GetAllDevices();
                            var deviceList = devices.ToList();
                            currenDeviceIndex = deviceList.IndexOf(currentlySelectedInstrument as Device);
                            if (currenDeviceIndex != -1)
                                _view.SelectedXnpTypeIndex = currenDeviceIndex;
                            else
                                _xnpClientModel.CurrentXnpType = _xnpClientModel.XnpList.GetDevice(0xFF, 0x1234);//we select the supervisor as a default device
                        }
                        else
                        {
                            // With clients shown every list entry has a row, so the index in the
                            // whole list is the row index.
                            currenDeviceIndex = instrumentList.IndexOf(currentlySelectedInstrument);
                            if (currenDeviceIndex != -1)
                                _view.SelectedXnpTypeIndex = currenDeviceIndex;
                            else
                                _xnpClientModel.CurrentXnpType = _xnpClientModel.XnpList.GetDevice(0xFF, 0x1234);//we select the supervisor as a default device
                        }
                    }
                }
            }
        }

        private void Connect()
        {
            // Connect does nothing while already connected or while the link is down; the caller
            // must disconnect first.
            switch (_xnpClientModel.XnpClient.ConnectionState)
            {
                case XnpConnectionState.NonSpecifiedState:
                case XnpConnectionState.NotConnected:
                    {
                        try
                        {
                            // A local "IP" that starts with "COM" selects a serial link; the local
                            // port field then carries the baud code and the stop bit, and the
                            // remote fields are ignored.
                            if (_view.CurrentLocalIP.StartsWith("COM"))
                            {
                                // for serial port connections we only need serial port settings - ignore remote stuff!
                                UInt32 portAndBaud = UInt32.Parse(_view.CurrentLocalPort);                                
                                // The port value is split into its thousands and the remainder:
                                // for 9001 the stop bit is 1 and the baud code is 9.
                                byte stopbit = (byte)(portAndBaud % 1000u);
                                
                                sbyte baud = (sbyte)(portAndBaud / 1000u);
                                XnpCirronetLinkInfo.CarrierDetect carrierDetect = XnpCirronetLinkInfo.CarrierDetect.Enabled;
                                // A baud code of 100 or more turns carrier detect off and has 100
                                // removed: 109001 gives stop bit 1, baud code 9 and carrier detect
                                // disabled.
                                if (baud >= (sbyte)100)
                                {
                                    carrierDetect = XnpCirronetLinkInfo.CarrierDetect.Disabled;
                                    baud -= 100;
                                }
                                _xnpClientModel.CurrentLinkInfo = new XnpCirronetLinkInfo(
                                    _view.CurrentLocalIP,
                                    baud,
                                    stopbit,
                                    carrierDetect);
                            }
                            else
                            {
                                // A malformed IP address or a non-numeric port throws
                                // FormatException, handled below; an int port outside the range an
                                // IPEndPoint accepts throws ArgumentOutOfRangeException.
                                System.Net.IPAddress localIPAddress = System.Net.IPAddress.Parse(_view.CurrentLocalIP);
                                System.Net.IPAddress remoteIPAddress = System.Net.IPAddress.Parse(_view.CurrentRemoteIP);
                                int localPortNumber = int.Parse(_view.CurrentLocalPort);
                                int remotePortNumber = int.Parse(_view.CurrentRemotePort);
                                System.Net.IPEndPoint localIPEndPoint = new System.Net.IPEndPoint(localIPAddress,
                                                                                                  localPortNumber);
                                System.Net.IPEndPoint remoteIPEndPoint = new System.Net.IPEndPoint(remoteIPAddress,
                                                                                                   remotePortNumber);
                                _xnpClientModel.CurrentLinkInfo = new XnpTcpLinkInfo(localIPEndPoint, remoteIPEndPoint);
                            }
                            
                            // The link info must be stored on the model before this call, because
                            // the command reads the link settings from the model.
                            SupervisorCommands.Connect(_xnpClientModel, _logModel,
                                                       _view.JoinExistingSessionOnConnect,
                                                       _view.PinPukCallback);

                            // The check runs only when the connect actually succeeded; an
                            // incompatible instrument produces a warning that lists the
                            // instrument's protocol and every loaded protocol.
                            if (_xnpClientModel.XnpClient.IsConnected && !ProtocolHelper.ConnectedInstrumentIsCompatible(_xnpClientModel, _logModel))
                            {
                                string msg =
                                    string.Format(
                                        "Instrument protocol: <{0}> is not compatible with loaded protocol(s): ",
                                        _xnpClientModel.InstrumentProtocol);
                                                                                                            
                                foreach (var protocolDescriptor in ProtocolHelper.GetLoadedProtocols(_xnpClientModel.XnpClient))
                                    msg += "<" + protocolDescriptor + ">";

                                // The log gets the message before the question is appended, so it
                                // holds only the warning text.
                                _logModel.LogString = new LogMessage("Warning: " + msg, LogFormat.None);
                                    
                                msg += ". Continue connection anyway?";

                                // With the flag set, the && skips the dialog and the connection is
                                // kept; otherwise the dialog defaults to No, and a No answer
                                // disconnects.
                                if (!NoMessageBoxIfProtocolCompatibilityCheckFails &&
                                    MessageBox.Show(msg, "Protocols are incompatible!", 
                                                    MessageBoxButtons.YesNo, 
                                                    MessageBoxIcon.Question, 
                                                    MessageBoxDefaultButton.Button2) == DialogResult.No)
                                    Disconnect();
                            }
                        }
                        catch (FormatException)
                        {
                            // Any FormatException from the parses above ends here, including a
                            // non-numeric port or serial setting, and is logged with the invalid
                            // IP address message.
                            _logModel.LogString = new LogMessage("The given Ip Address is not valid!",LogFormat.Failed);
                        }
                        catch (Exception e) when (e is OverflowException || e is ArgumentOutOfRangeException)
                        {
                            // OverflowException comes from a number too large for its type in the
                            // parses; ArgumentOutOfRangeException comes from an IPEndPoint port
                            // out of range.
                            _logModel.LogString = new LogMessage("The given port number is not valid!",LogFormat.Failed);
                        }
                        break;
                    }
            }
        }

        private void Disconnect()
        {
            // Only a connected or link-down client is disconnected; in any other state the call
            // does nothing.
            switch (_xnpClientModel.XnpClient.ConnectionState)
            {
                case XnpConnectionState.ConnectedToSupervisor:
                case XnpConnectionState.LinkDown:
                    {
                        SupervisorCommands.Disconnect(_xnpClientModel, _logModel);
                        break;
                    }
            }
        }

        public bool SelectDevice(TU8 deviceType, TU32 deviceSerial)
        {
            bool retVal = false;
            // Looks the device up by type and serial; when it is found it becomes the selection,
            // which fires CurrentXnpTypeChanged and selects its grid row.
            Device device = _xnpClientModel.XnpList.GetDevice(deviceType, deviceSerial);
            if (device != null)
            {                
                _xnpClientModel.CurrentXnpType = device;
                retVal = true;
            }
            return retVal;
        }    
    }
}
