/*
 * Holds the state of one client's link to a supervisor as properties and raises a change event for
 * each piece of state, so views and controllers can react without polling. The constructor creates
 * an XnpClientHandler under the given name, hooks its connection event, and builds an empty
 * XnpTypeList and a five-column device table. Six setters compare before assigning and call a
 * private On...Changed method only on a real change. The address, port, link and access properties
 * are plain auto-properties with no notification. Connection status is never stored here but read
 * live from the wrapped client.
 */
using System;
using System.Data;
using System.Net;

using Brimeto.Xnp.Common.HelpClasses;
using Brimeto.Xnp.Wrapper;
using Brimeto.Types;
using Brimeto.Core.Supervisor;
using Brimeto.Core.CommonTypes;

namespace Brimeto.Xnp.Common.Models {
	public class XnpClientModel : IXnpClientModel {
		private IXnpClientBase		_xnpClient;
		private DataTable			_dataTable;
		private	XnpType				_currentXnpType;
		private	StateId				_supervisorState;
		private StateId				_wantedSupervisorState;
		private bool				_setStateOnConnect;
		private bool				_viewClients;
		private ProtocolDescriptor	_instrumentProtocol;

		#region Propperties

		/// <summary>
		/// Assigning the current type again raises nothing. The field is updated before the event
		/// fires, so handlers read the new value; the other guarded setters follow the same order.
		/// </summary>
		public XnpType CurrentXnpType {
			get {
				return _currentXnpType;
			}
			set {
				if (_currentXnpType != value) {
					_currentXnpType = value;
					OnCurrentXnpTypeChanged();
				}
			}
		}		

		public bool ViewClients {
			get {
				return _viewClients;
			}
			set {
				if( _viewClients != value) {
					_viewClients = value;
					OnViewClientsChanged();
				}
			}
		}

		public bool SetStateOnConnect {
			get {
				return _setStateOnConnect;
			}
			set {
				if( _setStateOnConnect != value) {
					_setStateOnConnect = value;
					OnSetStateOnConnectChanged();
				}
			}
		}

		public XnpTypeList XnpList { 
			get;
			set; 
		}

		/// <summary>
		/// Assigning a table replaces it as is, with no event and no check that it has the columns
		/// CreateDataTable adds.
		/// </summary>
		public DataTable Table {
			get {
				return _dataTable;
			}
			set {
				_dataTable = value;
			}
		}

		public StateId SupervisorState {
			get {
				return _supervisorState;
			}
			set {
				if (_supervisorState != value) {
					_supervisorState = value;
					OnSupervisorStateChanged();
				}
			}
		}

		/// <summary>
		/// Only the client built in the constructor has XnpClientConnectionEvent attached. A client
		/// assigned here is not subscribed, so its connection events do not raise
		/// ConnectedToSupervisorChanged.
		/// </summary>
		public IXnpClientBase XnpClient {
			get {
				return _xnpClient;
			}
			set {
				_xnpClient = value;
			}
		}

		/// <summary>
		/// Read from the wrapped client on every access rather than cached, so XnpClient must not
		/// be null when this is read.
		/// </summary>
		public bool ConnectedToSupervisor {
			get {
				return _xnpClient.IsConnected;				
			}
		}
		
		public ProtocolDescriptor InstrumentProtocol {
			get {
				return _instrumentProtocol;
			}
			set {
				// Fires only on a real change: from null to an instance, or from an instance to a
				// value its Equals rejects. While the field is null, assigning null does nothing.
				if ((_instrumentProtocol == null && value != null) || 
					(_instrumentProtocol != null && 
					(_instrumentProtocol.Equals(value) == false)) 
					) {
					_instrumentProtocol = value;
					OnInstrumentProtocolChanged();
				}
			}
		}

		public int DefaultLocalPortNumber { 
			get;
			set;
		}
		public int DefaultRemotePortNumber {
			get;
			set;
		}
		public IPAddress DefaultRemoteIPAddress {
			get;
			set;
		}
		public IPAddress DefaultLocalIPAddress {
			get;
			set;
		}
		public XnpLinkInfo CurrentLinkInfo {
			get;
			set;
		}
		public InstrumentAccessLevel AccessLevel {
			get;
			set;
		}
		public AccessLevelCallback AccessLevelCallback {
			get;
			set;
		}
		public StateId WantedSupervisorState {
			get {
				return _wantedSupervisorState;
			}
			set {
				if (_wantedSupervisorState != value) {
					_wantedSupervisorState = value;
					OnWantedSupervisorStateChanged();
				}
			}
		}

		public IPAddress LatestRemoteIPAddress {
			get;
            set;
		}
        public IPAddress LatestLocalIPAddress {
            get;
            set;
        }
		
		#endregion

		#region Handlers

		public event EventHandler ConnectedToSupervisorChanged;
		public event EventHandler WantedSupervisorStateChanged;
		public event EventHandler ViewClientsChanged;
		public event EventHandler CurrentXnpTypeChanged;
		public event EventHandler SupervisorStateChanged;
		public event EventHandler InstrumentProtocolChanged;
        public event EventHandler SetStateOnConnectChanged;

		#endregion

		public XnpClientModel(String clientName) {
			XnpClient = new XnpClientHandler(clientName);
			XnpClient.ConnectionEvent += new XnpConnectionEventHandler(XnpClientConnectionEvent);
			XnpList = new XnpTypeList();
			
			CreateDataTable();

			// The field is still null here, so by the setter's rule this raises no
			// InstrumentProtocolChanged.
			InstrumentProtocol = null;
		}			
    	
		private void OnCurrentXnpTypeChanged() {
			if (CurrentXnpTypeChanged != null) {
				CurrentXnpTypeChanged(this, new EventArgs());
			}
		}

		/// <summary>
		/// Raised for every connection event from the client, whatever the info carries. Listeners
		/// should read ConnectedToSupervisor rather than assume the state flipped.
		/// </summary>
		private void XnpClientConnectionEvent(object sender, XnpConnectionInfo info) {
			if(ConnectedToSupervisorChanged != null) { 
				ConnectedToSupervisorChanged(this, new EventArgs());
			}
		}

		private void OnViewClientsChanged() {
			if (ViewClientsChanged != null) {
				ViewClientsChanged(this, new EventArgs());
			}	
		}
		
		/// <summary>
		/// Name, type, serial and address are string columns and Registered is Boolean; rows added
		/// to Table must use these names and types.
		/// </summary>
		private void CreateDataTable() {
			_dataTable = new DataTable();
			_dataTable.Columns.Add("DeviceName", System.Type.GetType("System.String"));
			_dataTable.Columns.Add("DeviceType", System.Type.GetType("System.String"));
			_dataTable.Columns.Add("DeviceSerial", System.Type.GetType("System.String"));
			_dataTable.Columns.Add("Address", System.Type.GetType("System.String"));
			_dataTable.Columns.Add("Registered", System.Type.GetType("System.Boolean"));
		}
				
		private void OnSupervisorStateChanged() {
			if (SupervisorStateChanged != null) {
				SupervisorStateChanged(this, new EventArgs());
			}	
		}

        private void OnSetStateOnConnectChanged() {
            if (SetStateOnConnectChanged != null) {
                SetStateOnConnectChanged(this, new EventArgs());
            }	
        }

		private void OnWantedSupervisorStateChanged() {			
			if (WantedSupervisorStateChanged != null) {
				WantedSupervisorStateChanged(this, new EventArgs());
			}	
		}

		private void OnInstrumentProtocolChanged() {
			if (InstrumentProtocolChanged != null) {
				InstrumentProtocolChanged(this, new EventArgs());
			}	
		}
	}
}
