/*
 * A WinForms control that lets the user pick an instrument's network address and connect to it,
 * implementing IConnectionView so outside code sees only events and properties. Scanning starts
 * from a one-shot timer after Load, or from the Scan button. InstrumentFinder Discover events are
 * moved onto the UI thread, wrapped in IpAddressWrapper, de-duplicated by address, and merged with
 * the caller-supplied RemoteIPList into the remote combo box by UpdateRemoteIpAddresses. Connect
 * clicks are raised as ConnectButtonClicked, and the caller reports back through LinkStatus, which
 * recolours the button and locks scanning while linked. Many IConnectionView members are empty
 * setters or fixed values.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using System.IO.Ports;

using Brimeto.Core.Supervisor;
using Brimeto.Types;
using Brimeto.Xnp.Common.HelpClasses;
using Brimeto.Xnp.Common.Views;

namespace Brimeto.Xnp.Common.UserControls.ConnectionUserControl {
    public partial class ConnectionUserControlLite : UserControl, IConnectionView {

        /// <summary>
        /// Created by SearchInstrument on the first scan and reused afterwards; stays null until
        /// then, and ParentFormClosing closes it only if it exists.
        /// </summary>
        InstrumentFinder _instrumentFinder = null;
        /// <summary>
        /// Created in ConnectionUserControlLoad and disposed in its own first Tick, so it fires at
        /// most once per load.
        /// </summary>
        private Timer _updateOnceTimer;
        /// <summary>
        /// Separate from the designer's toolTip1; it holds the remote-address and connect tooltips
        /// set in ComboBoxRemoteIpTextChanged and LinkStatusChanged.
        /// </summary>
        private readonly ToolTip _toolTip = new ToolTip();

        #region private member classes

        // Needed to be able to add and remove the unit IP addresses even if the value is null
        private class IpAddressWrapper : IEquatable<IpAddressWrapper> {

            /// <summary>
            /// Passes "" as AdditionalDetails, so Equals and GetHashCode, which call members on
            /// that field, do not meet a null there.
            /// </summary>
            public IpAddressWrapper (
                IPAddress address, string description, string protocolVersionTag, int protocolVersionNumber) : this(address, description, protocolVersionTag, protocolVersionNumber, "") {}

            public IpAddressWrapper (
                IPAddress address,
                string description,
                string protocolVersionTag,
                int protocolVersionNumber,
                string additionalDetails
           ) {

                Address = address;
                Description = description;
                ProtocolVersionTag = protocolVersionTag;
                ProtocolVersionNumber = protocolVersionNumber;
                AdditionalDetails = additionalDetails;
            }

            /// <summary>
            /// The only field compared by SameIpAddress, ListContainsIpAddress and the selection
            /// logic in UpdateRemoteIpAddresses; the other fields matter only for display and full
            /// equality.
            /// </summary>
            public IPAddress Address { get; private set; }
            private string Description { get; set; }

            public string AdditionalDetails { get; set; }
            public string ProtocolVersionTag { get; set; }
            public int ProtocolVersionNumber { get; set; }

            public override string ToString () {
                if (string.IsNullOrEmpty (ProtocolVersionTag)) {
                    if (string.IsNullOrEmpty (AdditionalDetails)) {
                        return string.Format ("{0} [{1}]", Description, Address);
                    }
                    return string.Format ("{0} [{1}] - {2}", Description, Address, AdditionalDetails);
                }
                if (string.IsNullOrEmpty (AdditionalDetails)) {
                    return string.Format ("{0} [{1} {2}{3:000}]", Description, Address, ProtocolVersionTag, ProtocolVersionNumber);
                }
                return string.Format ("{0} [{1} {2}{3:000}] - {4}", Description, Address, ProtocolVersionTag, ProtocolVersionNumber, AdditionalDetails);
            }

            public override bool Equals (object obj) {
                if (obj == null) {
                    return false;
                }

                var wrapObj = obj as IpAddressWrapper;
                if (wrapObj == null) {
                    return false;
                }

                return this.Equals (wrapObj);
            }

            /// <summary>
            /// Full equality over all five fields, so two entries for the same address with
            /// different description, version or details are unequal. Tag, Description and
            /// AdditionalDetails of this instance must be non-null, since Equals is called on them.
            /// </summary>
            public bool Equals (IpAddressWrapper p) {
                if (p == null) {
                    return false;
                }

                return (Address.Equals (p.Address) 
                    && ProtocolVersionNumber.Equals (p.ProtocolVersionNumber)
                    && ProtocolVersionTag.Equals (p.ProtocolVersionTag)
                    && Description.Equals (p.Description)
                    && AdditionalDetails.Equals(p.AdditionalDetails)
                );
            }

            /// <summary>
            /// XOR of the same five fields Equals compares, so equal wrappers hash equally; like
            /// Equals, it needs non-null string fields.
            /// </summary>
            public override int GetHashCode () {
                return Address.GetHashCode () 
                    ^ ProtocolVersionNumber.GetHashCode () 
                    ^ ProtocolVersionTag.GetHashCode() 
                    ^ Description.GetHashCode() 
                    ^ AdditionalDetails.GetHashCode();
            }

            /// <summary>
            /// Address-only comparison, used in discovery to spot a second response from an
            /// instrument already listed.
            /// </summary>
            public bool SameIpAddress(IpAddressWrapper other) {
                return this.Address.Equals(other.Address);
            }
        }

        /// <summary>
        /// Lets the LinkStatus setter queue LinkStatusChanged onto the UI thread via BeginInvoke.
        /// </summary>
        private delegate void LinkStatusChangedDelegate (ConnectionLinkState linkStatus);

        #endregion

        public ConnectionUserControlLite() {
            InitializeComponent ();

            // Tooltips registered on _toolTip store their text but are not shown while Active is
            // false.
            _toolTip.Active = false;
            _toolTip.AutoPopDelay = 0;
            _toolTip.InitialDelay = 0;
            _toolTip.ReshowDelay = 0;
            _toolTip.ShowAlways = false;
        }

        public DataTable DataGridViewDataSource {
            set { }
        }

        // -----------------------
        // --- IConnectionView ---
        // -----------------------

        #region IConnectionView

        public event EventHandler ConnectButtonClicked;
        public event EventHandler SetStateButtonClicked;
        public event EventHandler SetStateOnConnectChanged;
        public event EventHandler WantedSupervisorStateChanged;
        public event EventHandler<DataGridViewCellEventArgs> CellContentClick;
        public event EventHandler<DataGridViewCellEventArgs> CellClick;
        public event EventHandler<ViewClientsCheckedChangeEventargs> ViewClientChanged;

        /// <summary>
        /// Always declines: it shows the message and returns false, so no existing session is
        /// joined.
        /// </summary>
        public bool JoinExistingSessionOnConnect (string existingSessionName, string exisitingSessionOwner){
            MessageBox.Show("Please disconnect the instrument before you establish a connection by using SX10 Log", "Instrument is already connected to another application",MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return false;
        }

        public string PinPukCallback(Brimeto.Core.SupervisorManagement.PinPukStatus pinPukStatus, byte triesRemaining){
            return PinPukHelper.PinPukThrowIfLockedCallback(pinPukStatus, triesRemaining);
        } 

        /// <summary>
        /// Always reports true; assignments are ignored.
        /// </summary>
        public bool SetStateOnConnect {
            get { return true; }
            set { }
        }

        public bool SupervisorOnline {
            set { }
        }

        public string CurrentLocalIP {
            get { return comboBox_LocalIP.Text; }
        }

        public string CurrentRemoteIP {
            get { 
                if( comboBox_RemoteIP.SelectedItem is IpAddressWrapper && (  comboBox_RemoteIP.SelectedItem as IpAddressWrapper).Address != null )
                    return (comboBox_RemoteIP.SelectedItem as IpAddressWrapper).Address.ToString();
                return comboBox_RemoteIP.Text; 
            }
        }

        public string CurrentLocalPort {
            get { return textBox_LocalPort.Text; }
            set { textBox_LocalPort.Text = value; }
        }

        public string CurrentRemotePort {
            get { return textBox_RemotePort.Text; }
            set { textBox_RemotePort.Text = value; }
        }

        private readonly List<IpAddressWrapper> _userRemoteIpList = new List<IpAddressWrapper>();
        private readonly List<IpAddressWrapper> _discoveredRemoteIpList = new List<IpAddressWrapper>();
       

        /// <summary>
        /// Replaces the user list. Null entries are skipped and each address gets the same
        /// description and version, so repeated addresses are equal and kept once. The rebuild is
        /// passed no preferred item, so index 0 is selected. Console.WriteLine prints the list's
        /// type name, not its contents.
        /// </summary>
        public List<IPAddress> RemoteIPList {
            set {
                _userRemoteIpList.Clear();
                foreach (IPAddress address in value) {
                    if (address == null) {
                        continue;
                    }
                    var item = new IpAddressWrapper(address, "No description", "", 0);

                    if (!_userRemoteIpList.Contains(item)) {
                        _userRemoteIpList.Add(item);
                    }
                }

                UpdateRemoteIpAddresses(null);
                Console.WriteLine(value);
            }
        }

        public StateId CurrentSupervisorState {
            set { } 
        }

        /// <summary>
        /// The data source mixes IPAddress objects with serial-port name strings; CurrentLocalIP
        /// reads the displayed text, not the item.
        /// </summary>
        public List<IPAddress> LocalIPList {
            set {
                var list = new List<object>();
                foreach (IPAddress ip in value) {
                    list.Add(ip);
                }

                list.AddRange(SerialPort.GetPortNames());
                comboBox_LocalIP.DataSource = list;
            }
        }

        /// <summary>
        /// The event is raised on every assignment, even when the value is unchanged.
        /// </summary>
        public StateId WantedSupervisorState {
            get { return _wantedSupervisorState; }
            set { _wantedSupervisorState = value; OnWantedSupervisorStateChanged (); }
        }

        public List<StateId> SupervisorStates {
            set { }
        }

        public int SelectedXnpTypeIndex {
            set { }
        }

        #endregion

        public bool ConnectedToSupervisor {
            set {}
        }

        StateId _wantedSupervisorState;

        /// <summary>
        /// May be set from any thread. Off the UI thread, BeginInvoke queues the update, so the
        /// button can still show the old state when the setter returns.
        /// </summary>
        public ConnectionLinkState LinkStatus {
            set {
                if (InvokeRequired) // Must run on main thread
                    this.BeginInvoke(new LinkStatusChangedDelegate(LinkStatusChanged), new object[] { value });
                else
                    LinkStatusChanged(value);
            }
        }


        #region private methods

        /// <summary>
        /// The wait cursor covers only the synchronous run of the ConnectButtonClicked handlers.
        /// </summary>
        void ButtonConnectClick (object sender, EventArgs e) {
            Cursor.Current = Cursors.WaitCursor;
            OnConnectButtonClicked ();
            Cursor.Current = Cursors.Default;
        }

        void ButtonSetStateClick (object sender, EventArgs e) {
            Cursor.Current = Cursors.WaitCursor;
            OnSetStateButtonClicked ();
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Discover can arrive off the UI thread. The handler re-posts itself with BeginInvoke so
        /// the list and combo box are touched only on the UI thread. If GenerationId does not
        /// parse, the tag stays empty and the number 0, so the entry shows no version.
        /// </summary>
        void InstrumentFinderDiscover (object sender, DiscoverArgs e) {
            if (InvokeRequired) {
                BeginInvoke (new EventHandler<DiscoverArgs> (InstrumentFinderDiscover), new object[] { sender, e });
                return;
            }

            Console.WriteLine (e.Name + " : " + e.RemoteEP);

            string protocolVersionTag = string.Empty;
            int protocolVersionNumber = 0;
            VersionTagAttribute tmp;
            if (ProtocolDescriptor.TryParseStringToVersionTag (e.GenerationId, out tmp)) {
                protocolVersionTag = tmp.Tag;
                protocolVersionNumber = tmp.Number;
            }

            var item = new IpAddressWrapper (e.RemoteEP.Address, e.Name, protocolVersionTag, protocolVersionNumber);
            if (e.SourceIf.NetworkInterfaceType == NetworkInterfaceType.Wireless80211)
                item.AdditionalDetails = "WIFI";

            if (_discoveredRemoteIpList.Any(item.SameIpAddress))
            {
                if (e.UUID.Contains("urn:brimeto-com:device:survey"))
                {
                    //We only want the survey response IP and ignore the maintain response
                    _discoveredRemoteIpList.RemoveAll(item2 => !item2.Equals(item) && item.SameIpAddress(item2));
                }
                else
                {
                    item = null; //We ignore maintain responses
                }
            }

            // An equal entry already present is not added again and causes no rebuild. A new entry
            // is passed as the preferred item, so each fresh discovery becomes the selected one.
            if ((item != null) && !_discoveredRemoteIpList.Contains(item))
            {
                _discoveredRemoteIpList.Add(item);
                UpdateRemoteIpAddresses(item);
            }
        }

        /// <summary>
        /// Closing the parent form closes the finder. The 1000 ms timer delays the first automatic
        /// scan by about a second after load.
        /// </summary>
        void ConnectionUserControlLoad (object sender, EventArgs e) {
            if (this.ParentForm != null) {
                this.ParentForm.Closing += ParentFormClosing;
            }

            _updateOnceTimer = new Timer();
            _updateOnceTimer.Tick += UpdateOnceTimerTick;
            _updateOnceTimer.Interval = 1000;
            _updateOnceTimer.Enabled = true;

            CurrentSupervisorState = StateId.None;
        }

        /// <summary>
        /// Disabling and disposing here keeps the automatic scan to a single run.
        /// </summary>
        private void UpdateOnceTimerTick(object sender, EventArgs e)
        {
            // Scan once to get instruments in the list
            SearchInstrument();

            // Stop the timer immediately
            _updateOnceTimer.Enabled = false;
            _updateOnceTimer.Dispose();
        }

        void ParentFormClosing (object sender, System.ComponentModel.CancelEventArgs e) {
            if (_instrumentFinder != null) { _instrumentFinder.Close (); }
        }

        void ButtonInstrumentSearchClick (object sender, EventArgs e) {
            SearchInstrument();
        }

        /// <summary>
        /// The finder is built and subscribed once, searching for both URNs; later calls only clear
        /// the discovered list and search again. Rebuilding before the search keeps the current
        /// selection if its address is still in the user list. Otherwise the first item is selected
        /// until results arrive through InstrumentFinderDiscover.
        /// </summary>
        private void SearchInstrument()
        {            
            if (_instrumentFinder == null)
            {
                _instrumentFinder = new InstrumentFinder();
                _instrumentFinder.Discover += InstrumentFinderDiscover;
                _instrumentFinder.AddSearch("urn:brimeto-com:device:maintain"); 
                _instrumentFinder.AddSearch("urn:brimeto-com:device:survey");   
            }

            // Remember and save selected remote IP and clear discovered and stored list
            _discoveredRemoteIpList.Clear();
            UpdateRemoteIpAddresses(comboBox_RemoteIP.SelectedItem);

            _instrumentFinder.Search();            
        }

        /// <summary>
        /// Mirrors the current text into the combo box's and connect button's tooltips.
        /// </summary>
        void ComboBoxRemoteIpTextChanged (object sender, EventArgs e) {
            if (sender is ComboBox) {
                _toolTip.SetToolTip (sender as ComboBox, (sender as ComboBox).Text);
                _toolTip.SetToolTip (button_Connect, "Connect to " + ( sender as ComboBox ).Text);
            }
        }

        void CheckBoxAutoSetStateCheckedChanged (object sender, EventArgs e) {
            if (SetStateOnConnectChanged != null) {
                SetStateOnConnectChanged (this, new EventArgs ());
            }
        }

        void ComboBoxSupervisorStatesSelectedIndexChanged (object sender, EventArgs e) {
            OnWantedSupervisorStateChanged ();
        }

        void UpdateDatGridView (DataTable value) {
        }

        /// <summary>
        /// Disconnected colours the button IndianRed, shows "Connect" and re-enables scanning and
        /// address entry. Connected (green) and LinkDown (yellow) both show "Disconnect" and lock
        /// the scan button and combo box, so the address cannot change while a link exists.
        /// NotDefined and any other value leave the UI unchanged.
        /// </summary>
        private void LinkStatusChanged (ConnectionLinkState linkStatus) {
            switch (linkStatus) {
                case ConnectionLinkState.NotDefined:
                    break;
                case ConnectionLinkState.Disconnected:
                    if (linkStatus == ConnectionLinkState.Disconnected)
                        button_Connect.BackColor = Color.IndianRed;
                    else
                        button_Connect.BackColor = SystemColors.ButtonFace;
                    button_Connect.Text = "Connect";
                    _toolTip.SetToolTip(button_Connect, "Connect to " + comboBox_RemoteIP.Text);
                    button_InstrumentSearch.Enabled = true;
                    comboBox_RemoteIP.Enabled = true;
                    CurrentSupervisorState = StateId.None;
                    break;
                case ConnectionLinkState.Connected:
                case ConnectionLinkState.LinkDown:
                    if (linkStatus == ConnectionLinkState.Connected)
                        button_Connect.BackColor = Color.LightGreen;
                    else
                        button_Connect.BackColor = Color.Yellow;
                    button_Connect.Text = "Disconnect";
                    _toolTip.SetToolTip(button_Connect, "Disconnect from " + comboBox_RemoteIP.Text);
                    button_InstrumentSearch.Enabled = false;
                    comboBox_RemoteIP.Enabled = false;
                    break;
                default:
                    break;
            }
        }

        private void OnViewClientsChanged(bool viewClients) {
            if (ViewClientChanged != null) {
                ViewClientChanged(this, new ViewClientsCheckedChangeEventargs (viewClients));
            }
        }

        void OnConnectButtonClicked () {
            if (ConnectButtonClicked != null) {
                ConnectButtonClicked (this, new EventArgs ());
            }
        }

        void OnSetStateButtonClicked () {
            if (SetStateButtonClicked != null) {
                SetStateButtonClicked (this, new EventArgs ());
            }
        }

        void OnWantedSupervisorStateChanged () {
            if (WantedSupervisorStateChanged != null) {
                WantedSupervisorStateChanged (this, new EventArgs ());
            }
        }

        void DataGridViewXnpTypeListCellContentClick (object sender, DataGridViewCellEventArgs e) {
            OnCellContentClick (e.ColumnIndex, e.RowIndex);
        }

        void OnCellContentClick (int columnIndex, int rowIndex) {
            if (CellContentClick != null) {
                CellContentClick (this, new DataGridViewCellEventArgs (columnIndex, rowIndex));
            }
        }

        void OnCellClick(int columnIndex, int rowIndex ) {
            if (CellClick != null) {
                CellClick(this, new DataGridViewCellEventArgs(columnIndex, rowIndex));
            }
        }

        void UpdateRemoteIpAddresses(object selectedItem) {
            comboBox_RemoteIP.Items.Clear();

            foreach (IpAddressWrapper addressWrapper in _discoveredRemoteIpList) {
                    if (!ListContainsIpAddress(comboBox_RemoteIP.Items, addressWrapper))
                    {
                        comboBox_RemoteIP.Items.Add(addressWrapper);
                    }                                      
            }


            foreach (IpAddressWrapper item in _userRemoteIpList) {
                if (!ListContainsIpAddress(comboBox_RemoteIP.Items, item)) {
                    comboBox_RemoteIP.Items.Add(item);
                }
            }

            if (comboBox_RemoteIP.Items.Count > 0) {
                var index = 0;
                if (selectedItem != null) {
                    index = -1;
                    foreach (var item in comboBox_RemoteIP.Items) {

                        if (item is IpAddressWrapper && selectedItem is IpAddressWrapper) {
                            IpAddressWrapper item1 = item as IpAddressWrapper;
                            IpAddressWrapper item2 = selectedItem as IpAddressWrapper;

                            if (item1.Address != null && item2.Address != null && item1.Address.GetHashCode () == item2.Address.GetHashCode ()) {
                                index = comboBox_RemoteIP.Items.IndexOf (item);
                                break;
                            }
                        }
                    }
                }
                if (index < 0) {
                    index = 0;
                }
                comboBox_RemoteIP.SelectedIndex = index;
            }
        }

        /// <summary>
        /// Linear scan comparing addresses with Equals; non-wrapper items and null addresses never
        /// match.
        /// </summary>
        static bool ListContainsIpAddress (System.Collections.IEnumerable list, IpAddressWrapper ipAddress) {

            foreach (var item in list) {
                if (item is IpAddressWrapper) {
                    IpAddressWrapper ipItem = item as IpAddressWrapper;
                    if (ipAddress.Address != null && ipItem.Address != null
                        && ipAddress.Address.Equals (ipItem.Address)) {
                        return true;
                    }
                }
            }

            return false;
        }

        #endregion
    }
}
