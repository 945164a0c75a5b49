/*
 * A Windows Forms control that serves as a connection view. The user picks a local IP address or
 * serial port and a remote address and ports, connects or disconnects, chooses a wanted supervisor
 * state, and sees a grid of actors. Remote addresses come from two lists, one set from outside
 * through RemoteIPList and one filled by instrument finder discoveries; UpdateRemoteIpAddresses
 * merges them into the remote combo box, discovered entries first, dropping repeated addresses.
 * Button and selection actions are only raised as events for a listener, and setters called off
 * the UI thread re-post themselves with BeginInvoke. One second after Load a one-shot timer starts
 * the first search, and the finder is closed when the parent form closes.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Drawing;
using System.Net;
using System.Windows.Forms;
using System.IO.Ports;
using System.Data;
using System.Linq;
using System.Threading;
using System.ComponentModel;
using Timer = System.Windows.Forms.Timer;

using Brimeto.Core.Supervisor;
using Brimeto.Core.SupervisorManagement;
using Brimeto.Types;
using Brimeto.Xnp.Common.HelpClasses;

using Brimeto.Xnp.Common.Views;

namespace Brimeto.Xnp.Common.UserControls.ConnectionUserControl
{
    public class ConnectionUserControl : UserControl, IConnectionView
    {
        #region PrivateClasses

        /// <summary>
        /// A remote combo box item that pairs an address with a description, an optional protocol
        /// version and extra detail, and ToString gives the shown text. Equals compares all five
        /// fields, while SameIpAddress compares only the address, which lets the discover handler
        /// tell an identical entry apart from a different entry at the same address.
        /// </summary>
        private class IpAddressWrapper : IEquatable<IpAddressWrapper>
        {
            #region PublicMethods

            /// <summary>
            /// Chains with empty AdditionalDetails, so ToString leaves out the " - " suffix.
            /// </summary>
            public IpAddressWrapper(IPAddress address, string description, string protocolVersionTag,
                                    int protocolVersionNumber)
                : this(address, description, protocolVersionTag, protocolVersionNumber, "")
            {
            }

            public IpAddressWrapper(IPAddress address, string description, string protocolVersionTag,
                                    int protocolVersionNumber, string additionalDetails)
            {
                Address = address;
                Description = description;
                ProtocolVersionTag = protocolVersionTag;
                ProtocolVersionNumber = protocolVersionNumber;
                AdditionalDetails = additionalDetails;
            }

            // Properties
            #region Properties

            public IPAddress Address { get; private set; }
            private string Description { get; set; }
            public string AdditionalDetails { get; set; }
            public string ProtocolVersionTag { get; set; }
            public int ProtocolVersionNumber { get; set; }

            #endregion

            public override string ToString()
            {
                if (String.IsNullOrEmpty(ProtocolVersionTag))
                {
                    if (String.IsNullOrEmpty(AdditionalDetails))
                        return String.Format("{0} [{1}]", Address, Description);

                    return String.Format("{0} [{1}] - {2}", Address, Description, AdditionalDetails);
                }

                if (String.IsNullOrEmpty(AdditionalDetails))
                    return String.Format("{0} [{1} {2}{3:000}]", Address, Description,
                                         ProtocolVersionTag, ProtocolVersionNumber);

                return String.Format("{0} [{1} {2}{3:000}] - {4}", Address, Description,
                                     ProtocolVersionTag, ProtocolVersionNumber, AdditionalDetails);
            }

            public override bool Equals(object obj)
            {
                if (obj == null)
                    return false;

                var otherAddress = obj as IpAddressWrapper;
                if (otherAddress == null)
                    return false;
                return Equals(otherAddress);
            }

            /// <summary>
            /// Value equality over all five fields, so two announcements from one address still
            /// differ if description, version or details differ.
            /// </summary>
            public bool Equals(IpAddressWrapper p)
            {
                // If parameter is null, return false.
                if (p == null)
                {
                    return false;
                }

                return (Address.Equals(p.Address) &&
                        ProtocolVersionNumber.Equals(p.ProtocolVersionNumber) &&
                        ProtocolVersionTag.Equals(p.ProtocolVersionTag) &&
                        Description.Equals(p.Description) &&
                        AdditionalDetails.Equals(p.AdditionalDetails));
            }

            /// <summary>
            /// XOR of the same five field hashes that Equals compares, so equal wrappers always
            /// hash alike.
            /// </summary>
            public override int GetHashCode()
            {
                return Address.GetHashCode() ^
                       ProtocolVersionNumber.GetHashCode() ^
                       ProtocolVersionTag.GetHashCode() ^
                       Description.GetHashCode() ^
                       AdditionalDetails.GetHashCode();
            }

            public bool SameIpAddress(IpAddressWrapper other)
            {
                return Address.Equals(other.Address);
            }

            #endregion
        }
        #endregion

        #region PrivateInstanceVariables

        /// <summary>
        /// Entries supplied through RemoteIPList; the whole list is replaced on every set and is
        /// not touched by searches.
        /// </summary>
        private readonly List<IpAddressWrapper> _userRemoteIpList = new List<IpAddressWrapper>();
        /// <summary>
        /// Entries found by discovery; cleared at the start of each search and grown by
        /// InstrumentFinderDiscover.
        /// </summary>
        private readonly List<IpAddressWrapper> _discoveredRemoteIpList = new List<IpAddressWrapper>();

        /// <summary>
        /// Created on the first search and reused by later ones; closed in ParentFormClosing.
        /// </summary>
        private InstrumentFinder _instrumentFinder;

        // Sync problems with user dialog caused by the XNP clients being
        // brought online before the GUI has finished initializing.  Connect button was not viewable.
        private Timer _updateOnceTimer;

        // Data members
        // tool tips
        readonly System.Windows.Forms.ToolTip _toolTip = new System.Windows.Forms.ToolTip();

        #endregion

        #region Designer Members

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ComboBox comboBox_LocalIP;
        private System.Windows.Forms.GroupBox groupBox_ConnectToSupervisor;
        private System.Windows.Forms.Button button_Connect;
        private System.Windows.Forms.ComboBox comboBox_RemoteIP;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridView dataGridView_xnpTypeList;
        private System.Windows.Forms.GroupBox groupBox_XnpActors;
        private System.Windows.Forms.CheckBox checkBox_viewClients;
        private System.Windows.Forms.TextBox textBox_RemotePort;
        private System.Windows.Forms.TextBox textBox_LocalPort;
        private System.Windows.Forms.Button button_InstrumentSearch;
        private System.Windows.Forms.GroupBox groupBox_SetState;
        private System.Windows.Forms.CheckBox checkBox_AutoSetState;
        private System.Windows.Forms.ComboBox comboBoxSupervisorStates;
        private System.Windows.Forms.Button button_SetState;

        #endregion

        #region PublicMethods

        /// <summary>
        /// Zero delays with ShowAlways make the remote address and Connect tips appear at once,
        /// even when the parent form is not the active window.
        /// </summary>
        public ConnectionUserControl()
        {
            // tool tips
            InitializeComponent();
            _toolTip.AutoPopDelay = 0;
            _toolTip.InitialDelay = 0;
            _toolTip.ReshowDelay = 0;
            _toolTip.ShowAlways = true;
        }

        #endregion

        /// <summary>
        /// The control only raises these events; what Connect, Set State or a grid click actually
        /// do is decided by the listener.
        /// </summary>
        public event EventHandler ConnectButtonClicked;
        public event EventHandler SetStateButtonClicked;
        public event EventHandler SetStateOnConnectChanged;
        public event EventHandler WantedSupervisorStateChanged;
        public event EventHandler<DataGridViewCellEventArgs> CellContentClick;
        public event EventHandler<DataGridViewCellEventArgs> CellClick;
        public event EventHandler<ViewClientsCheckedChangeEventargs> ViewClientChanged;

        #region IConnectionView Members

        public bool SetStateOnConnect
        {
            get { return checkBox_AutoSetState.Checked; }
            set { checkBox_AutoSetState.Checked = value; }
        }

        public bool SupervisorOnline
        {
            set { groupBox_ConnectToSupervisor.Enabled = value; }
        }

        public string CurrentLocalIP
        {
            get { return comboBox_LocalIP.Text; }
        }

        /// <summary>
        /// A selected wrapper yields its bare address, so the description and version text shown in
        /// the box is not returned; an address typed by hand that is no item falls back to the raw
        /// text.
        /// </summary>
        public string CurrentRemoteIP
        {
            get
            {
                if ((comboBox_RemoteIP.SelectedItem is IpAddressWrapper) &&
                    ((IpAddressWrapper)comboBox_RemoteIP.SelectedItem).Address != null)
                    return ((IpAddressWrapper) comboBox_RemoteIP.SelectedItem).Address.ToString();

                return comboBox_RemoteIP.Text;
            }
        }

        public string CurrentLocalPort { get { return textBox_LocalPort.Text; } set { textBox_LocalPort.Text = value; } }
        public string CurrentRemotePort { get { return textBox_RemotePort.Text; } set { textBox_RemotePort.Text = value; } }

        /// <summary>
        /// Rebuilds the user list, skipping null addresses and repeats; since every entry gets the
        /// same description and version, repeats here mean the same address. Passing null to
        /// UpdateRemoteIpAddresses makes the first merged entry the selection.
        /// </summary>
        public List<IPAddress> RemoteIPList
        {
            set
            {
                _userRemoteIpList.Clear();

                foreach (IPAddress address in value)
                {
                    if (address != null)
                    {
                        var entry = new IpAddressWrapper(address, "No description", "", 0);

                        if (!_userRemoteIpList.Contains(entry))
                            _userRemoteIpList.Add(entry);
                    }
                }

                UpdateRemoteIpAddresses(null);

                Console.WriteLine(value);
            }
        }
        /// <summary>
        /// From another thread the setter re-posts itself to the UI thread and returns without
        /// waiting. The title is reset first, so suffixes never pile up on repeated sets.
        /// </summary>
        public StateId CurrentSupervisorState
        {
            set
            {
                if (InvokeRequired)
                {
                    BeginInvoke(new MethodInvoker(delegate
                    {
                        CurrentSupervisorState = value;
                    }));
                    return;
                }
                groupBox_SetState.Text = "Instrument State";
                // None leaves only the bare title with no suffix.
                if (value != StateId.None)
                    groupBox_SetState.Text += " - " + value;
            }
        }

        /// <summary>
        /// The data source mixes IPAddress objects with serial port names appended after them,
        /// which is why CurrentLocalIP reads Text rather than a typed selected item.
        /// </summary>
        public List<IPAddress> LocalIPList
        {
            set
            {
                var dataSrc = new List<Object>();
                foreach (var ipAddress in value)
                    dataSrc.Add(ipAddress);
                dataSrc.AddRange(SerialPort.GetPortNames());
                comboBox_LocalIP.DataSource = dataSrc;
            }
        }

        public StateId WantedSupervisorState
        {
            get
            {
                if (comboBoxSupervisorStates.SelectedItem is StateId)
                    return (StateId) comboBoxSupervisorStates.SelectedItem;
                return StateId.None;
            }
            set
            {
                // IndexOf gives -1 for a state not in the list, and setting SelectedIndex to -1
                // clears the selection, after which the getter returns None. Setting SelectedIndex
                // also fires SelectedIndexChanged, whose handler raises the same event as the call
                // below.
                if (comboBoxSupervisorStates.SelectedIndex != comboBoxSupervisorStates.Items.IndexOf(value))
                {
                    comboBoxSupervisorStates.SelectedIndex = comboBoxSupervisorStates.Items.IndexOf(value);
                    OnWantedSupervisorStateChanged();
                }
            }
        }

        public List<StateId> SupervisorStates
        {
            set
            {
                // Clearing also drops the current selection, so WantedSupervisorState reads None
                // until a state is picked again.
                comboBoxSupervisorStates.Items.Clear();
                foreach (StateId state in value)
                    comboBoxSupervisorStates.Items.Add(state);
            }
        }

        public int SelectedXnpTypeIndex
        {
            set
            {
                // Out of range indexes, including any index on an empty grid, are ignored. Setting
                // CurrentCell to the row's last column moves the grid's current row to it as well
                // as highlighting it.
                if (value >= 0 && value < dataGridView_xnpTypeList.Rows.Count)
                {
                    dataGridView_xnpTypeList.Rows[value].Selected = true;
                    dataGridView_xnpTypeList.CurrentCell = dataGridView_xnpTypeList.Rows[value].Cells[dataGridView_xnpTypeList.Columns.Count - 1];
                }
            }
        }

        public DataTable DataGridViewDataSource
        {
            set
            { 
                UpdateDatGridView(value);
            }
        }

        public bool ConnectedToSupervisor
        {
            set 
            {
            }
        }

        /// <summary>
        /// Same thread marshalling as UpdateDatGridView, with LinkStatusChanged doing the work on
        /// the UI thread.
        /// </summary>
        public ConnectionLinkState LinkStatus
        {
            set
            {
                // Detect if I'm not on the UI thread, and then have
                // the UI thread call me back...
                if (InvokeRequired)
                {
                    BeginInvoke(new LinkStatusChangedDelegate(LinkStatusChanged), value);
                    return;
                }
                LinkStatusChanged(value);
            }
        }

        #endregion

        #region PrivateMethods

        private void ButtonConnectClick(object sender, EventArgs e)
        {
            // The wait cursor only lasts while listeners run synchronously inside the raise call;
            // work they start on other threads is not covered.
            Cursor.Current = Cursors.WaitCursor;
            OnConnectButtonClicked();
            Cursor.Current = Cursors.Default;
        }

        private void ButtonSetStateClick(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            OnSetStateButtonClicked();
            Cursor.Current = Cursors.Default;
        }

        private void DataGridViewXnpTypeListCellClick(object sender, DataGridViewCellEventArgs e)
        {
            OnCellClick(e.ColumnIndex, e.RowIndex);
        }

        private void CheckBoxViewClientsCheckedChanged(object sender, EventArgs e)
        {
            OnViewClientsChanged(checkBox_viewClients.Checked);
        }

        /// <summary>
        /// Called by the finder on its own thread, so the handler re-posts itself to the UI thread
        /// before touching the lists or the combo box.
        /// </summary>
        private void InstrumentFinderDiscover(object sender, DiscoverArgs e)
        {
            // We are going to work on the UI thread
            if (InvokeRequired)
            {
                BeginInvoke(new EventHandler<DiscoverArgs>(InstrumentFinderDiscover), sender, e);
                return;
            }        

            Console.WriteLine((e.Name + " : " + e.RemoteEP));

            // If the generation id does not parse, the tag stays empty and the number 0, and
            // ToString then shows no version.
            string protocolVersionTag = String.Empty;
            VersionTagAttribute protocolVersion;     
            int protocolVersionNumber = 0;

            // Parse the supplied protocol version
            if (ProtocolDescriptor.TryParseStringToVersionTag(e.GenerationId, out protocolVersion))
            {
                protocolVersionTag = protocolVersion.Tag;
                protocolVersionNumber = protocolVersion.Number;
            }

            var instrumentIpAddress = new IpAddressWrapper(e.RemoteEP.Address, e.Name,
                                                protocolVersionTag, protocolVersionNumber);

            // Entries found through a wireless interface get "WIFI" as their detail text.
            if (e.SourceIf.NetworkInterfaceType == System.Net.NetworkInformation.NetworkInterfaceType.Wireless80211)
            {
                instrumentIpAddress.AdditionalDetails = "WIFI";
            }

            // Checking for existing item we swap out item:
            // If current device AND existing device is a Maintain the discovered device wins (as have dual stacked IP addresses)
            // If current device AND existing device is a survey (new GLONASS band intruduce has caused this) the last one wins
            if (_discoveredRemoteIpList.Any(instrumentIpAddress.SameIpAddress))
            {
                // For a survey device every entry at the same address that differs from the new
                // one is removed, so the latest announcement replaces it; an identical entry stays
                // and the Contains check below skips the new copy. For any other device the new
                // entry is dropped and the first entry seen for that address is kept.
                if (e.UUID.Contains("urn:brimeto-com:device:survey"))
                {
                    _discoveredRemoteIpList.RemoveAll(item => !item.Equals(instrumentIpAddress) &&
                                                              instrumentIpAddress.SameIpAddress(item));
                }
                else
                {
                    instrumentIpAddress = null;
                }
            }

            // Only add once if item doesn't exist
            if (instrumentIpAddress != null && !_discoveredRemoteIpList.Contains(instrumentIpAddress))
            {
                _discoveredRemoteIpList.Add(instrumentIpAddress);

                // Passing the new entry as the wanted selection moves the remote combo box
                // selection to each newly added discovery.
                UpdateRemoteIpAddresses(instrumentIpAddress);
            }
        }

        /// <summary>
        /// Runs once the control is loaded, after the parent form is known, so the Closing handler
        /// can be attached; a control without a parent form gets no Closing hook and its finder is
        /// not closed there.
        /// </summary>
        private void ConnectionUserControlLoad(object sender, EventArgs e)
        {
            if (ParentForm != null)
            {
                ParentForm.Closing += ParentFormClosing;
            }

            // A one second one-shot timer runs the first search after loading rather than from
            // this handler.
            _updateOnceTimer = new Timer();
            _updateOnceTimer.Tick += UpdateOnceTimerTick;
            _updateOnceTimer.Interval = 1000;
            _updateOnceTimer.Enabled = true;

            // Replaces the designer title "Supervisor State" with the bare "Instrument State".
            CurrentSupervisorState = StateId.None;
        }

        /// <summary>
        /// The timer is disabled and disposed on its first tick, so the automatic search runs once;
        /// later searches only come from the Refresh button.
        /// </summary>
        private void UpdateOnceTimerTick(object sender, EventArgs e)
        {
            SearchInstrument();
            _updateOnceTimer.Enabled = false;
            _updateOnceTimer.Dispose();
        }

        private void ParentFormClosing(object sender, CancelEventArgs e)
        {
            if (_instrumentFinder != null)
            {
                _instrumentFinder.Close();
            }
        }

        private void ButtonInstrumentSearchClick(object sender, EventArgs e)
        {
            SearchInstrument();
        }

        /// <summary>
        /// The first call creates the finder, subscribes to Discover and registers the two device
        /// kinds to look for. Every call then empties the discovered list and rebuilds the combo,
        /// keeping a selection that matches a user entry's address, before starting a search whose
        /// results arrive in InstrumentFinderDiscover.
        /// </summary>
        private void SearchInstrument()
        {
            if (_instrumentFinder == null)
            {
                // Create instance
                _instrumentFinder = new InstrumentFinder();

                // Asynchronous event!
                _instrumentFinder.Discover += InstrumentFinderDiscover;

                _instrumentFinder.AddSearch("urn:brimeto-com:device:maintain");
                _instrumentFinder.AddSearch("urn:brimeto-com:device:survey");
            }

            // Remove old stuff
            _discoveredRemoteIpList.Clear();

            // Update list
            UpdateRemoteIpAddresses(comboBox_RemoteIP.SelectedItem);

            // Start new search
            _instrumentFinder.Search();
        }

        /// <summary>
        /// The box is 111 pixels wide while entries with description and version can be longer, so
        /// the full text is mirrored into its tool tip and the Connect button's tip.
        /// </summary>
        private void ComboBoxRemoteIpTextChanged(object sender, EventArgs e)
        {
            if (sender is ComboBox)
            {
                _toolTip.SetToolTip(sender as ComboBox, (sender as ComboBox).Text);
                _toolTip.SetToolTip(button_Connect, "Connect to " + (sender as ComboBox).Text);
            }
        }

        private void CheckBoxAutoSetStateCheckedChanged(object sender, EventArgs e)
        {
            if (SetStateOnConnectChanged != null)
            {
                SetStateOnConnectChanged(this, new EventArgs());
            }
        }

        private void ComboBoxSupervisorStatesSelectedIndexChanged(object sender, EventArgs e)
        {
            OnWantedSupervisorStateChanged();
        }

        private delegate void UpdateDataGridViewDelegate(DataTable value);
        /// <summary>
        /// From another thread the update re-posts itself to the UI thread. Assigning the same
        /// table again is ignored. Columns are regenerated when the source changes, so sorting is
        /// turned off after each assignment, which keeps row order and indexes as the table gives
        /// them.
        /// </summary>
        private void UpdateDatGridView(DataTable value)
        {
            // Detect if I'm not on the UI thread, and then have
            // the UI thread call me back...
            if (InvokeRequired)
            {
                BeginInvoke(new UpdateDataGridViewDelegate(UpdateDatGridView), value);
                return;
            }

            // Set lock to stop flickering
            lock (dataGridView_xnpTypeList)
            {
                if (dataGridView_xnpTypeList.DataSource == value)
                    return;

                dataGridView_xnpTypeList.SuspendLayout();
                dataGridView_xnpTypeList.DataSource = value;

                // Disable sorting
                foreach (DataGridViewColumn column in dataGridView_xnpTypeList.Columns)
                {
                    column.SortMode = DataGridViewColumnSortMode.NotSortable;
                }

                dataGridView_xnpTypeList.ResumeLayout();
            }
        }

        private delegate void LinkStatusChangedDelegate(ConnectionLinkState linkStatus);
        /// <summary>
        /// Connected shows green and LinkDown yellow; both offer Disconnect and lock the search
        /// button and remote box, so the address cannot change while a link exists. Disconnected
        /// shows red and NotDefined the default colour; both offer Connect, unlock those controls
        /// and clear the state title.
        /// </summary>
        private void LinkStatusChanged(ConnectionLinkState linkStatus)
        {
            switch (linkStatus)
            {
                case ConnectionLinkState.Connected:
                case ConnectionLinkState.LinkDown:
                    if (linkStatus == ConnectionLinkState.Connected)
                    {
                        button_Connect.BackColor = Color.LightGreen;
                    }
                    else
                    {
                        button_Connect.BackColor = Color.Yellow;
                    }
                    button_Connect.Text = "Disconnect";
                    _toolTip.SetToolTip(button_Connect, "Disconnect from " + (comboBox_RemoteIP.Text));
                    button_InstrumentSearch.Enabled = false;
                    comboBox_RemoteIP.Enabled = false;
                    break;

                case ConnectionLinkState.NotDefined:
                case ConnectionLinkState.Disconnected:
                    if (linkStatus == ConnectionLinkState.Disconnected)
                    {
                        button_Connect.BackColor = Color.IndianRed;
                    }
                    else
                    {
                        button_Connect.BackColor = SystemColors.ButtonFace;
                    }
                    button_Connect.Text = "Connect";
                    _toolTip.SetToolTip(button_Connect, "Connect to " + (comboBox_RemoteIP.Text));
                    button_InstrumentSearch.Enabled = true;
                    comboBox_RemoteIP.Enabled = true;
                    // Goes through the property setter, so the title drops its " - state" suffix.
                    CurrentSupervisorState = StateId.None;
                    break;
            }
        }

        private void OnViewClientsChanged(bool viewClients)
        {
            if (ViewClientChanged != null)
            {
                ViewClientChanged(this, new ViewClientsCheckedChangeEventargs(viewClients));
            }
        }

        private void OnConnectButtonClicked()
        {
            if (ConnectButtonClicked != null)
            {
                ConnectButtonClicked(this, new EventArgs());
            }
        }

        private void OnSetStateButtonClicked()
        {
            if (SetStateButtonClicked != null)
            {
                SetStateButtonClicked(this, new EventArgs());
            }
        }

        private void OnWantedSupervisorStateChanged()
        {
            if (WantedSupervisorStateChanged != null)
            {
                WantedSupervisorStateChanged(this, new EventArgs());
            }
        }

        private void DataGridViewXnpTypeListCellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            OnCellContentClick(e.ColumnIndex, e.RowIndex);
        }

        private void OnCellContentClick(int columnIndex, int rowIndex)
        {
            if (CellContentClick != null)
            {
                CellContentClick(this, new DataGridViewCellEventArgs(columnIndex, rowIndex));
            }
        }

        private void OnCellClick(int columnIndex, int rowIndex)
        {
            if (CellClick != null)
            {
                CellClick(this, new DataGridViewCellEventArgs(columnIndex, rowIndex));
            }
        }

        /// <summary>
        /// Rebuilds the combo box from scratch: discovered entries first, then user entries,
        /// skipping any address already present, so a user address that was also discovered appears
        /// as the richer discovered entry. With no wanted item the first entry is selected;
        /// otherwise the entry with the matching address is selected, falling back to index 0. With
        /// no entries at all the box is left with nothing selected.
        /// </summary>
        private void UpdateRemoteIpAddresses(object selectedItem)
        {
            comboBox_RemoteIP.Items.Clear();

            foreach (IpAddressWrapper item in _discoveredRemoteIpList)
            {
                if (!ListContainsIpAddress(comboBox_RemoteIP.Items, item))
                    comboBox_RemoteIP.Items.Add(item);
            }

            foreach (IpAddressWrapper item in _userRemoteIpList)
            {
                if (!ListContainsIpAddress(comboBox_RemoteIP.Items, item))
                    comboBox_RemoteIP.Items.Add(item);
            }

            if (comboBox_RemoteIP.Items.Count > 0)
            {
                int selected = 0;

                if (selectedItem != null)
                {
                    selected = -1;
                    foreach (Object item in comboBox_RemoteIP.Items)
                    {
                        // Addresses are matched by comparing their hash codes; non-wrapper items
                        // and null addresses never match.
                        if (item is IpAddressWrapper && selectedItem is IpAddressWrapper &&
                           ((IpAddressWrapper)item).Address != null &&
                           ((IpAddressWrapper)selectedItem).Address != null &&
                           ((IpAddressWrapper)item).Address.GetHashCode() == ((IpAddressWrapper)selectedItem).Address.GetHashCode())
                        {
                            selected = comboBox_RemoteIP.Items.IndexOf(item);
                            break;
                        }
                    }

                    if (selected < 0)
                        selected = 0;
                }

                comboBox_RemoteIP.SelectedIndex = selected;
            }
        }

        /// <summary>
        /// True as soon as any wrapper in the list has an address equal to the given one;
        /// FirstOrDefault over a sequence of true yields false when nothing matches. A null address
        /// on either side never matches.
        /// </summary>
        private static bool ListContainsIpAddress(IEnumerable list, IpAddressWrapper ipAddress)
        {
            return (from object item in list
                    where item is IpAddressWrapper
                          && ipAddress.Address != null
                          && ((IpAddressWrapper)item).Address != null
                          && ipAddress.Address.Equals(((IpAddressWrapper)item).Address)
                    select true).FirstOrDefault();
        }

        #endregion

        #region IConnectionView Members

        /// <summary>
        /// Shows a modal yes or no dialog and blocks the caller until it is answered; only Yes
        /// joins the existing session.
        /// </summary>
        public bool JoinExistingSessionOnConnect(string existingSessionName, string exisitingSessionOwner)
        {
            string question = String.Format("There is already an active session \"{0}\" owned by {1}.\nJoin the existing session?",
                                            existingSessionName, exisitingSessionOwner);
            DialogResult res = MessageBox.Show(question, "Session already created", MessageBoxButtons.YesNo);
            return res == DialogResult.Yes;
        }

        /// <summary>
        /// Passes the status and remaining tries straight to PinPukHelper and returns the string it
        /// gives back.
        /// </summary>
        public string PinPukCallback(PinPukStatus pinPukStatus, byte triesRemaining)
        {
            return PinPukHelper.PinPukUserDialogCallback(pinPukStatus, triesRemaining);
        }

        #endregion

        #region Component Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the three group boxes and their controls with layout suspended until the end. The
        /// grid's content click and content double click both go to one handler, so
        /// CellContentClick listeners hear both kinds of click.
        /// </summary>
        private void InitializeComponent()
        {
            this.comboBox_LocalIP = new System.Windows.Forms.ComboBox();
            this.groupBox_ConnectToSupervisor = new System.Windows.Forms.GroupBox();
            this.button_InstrumentSearch = new System.Windows.Forms.Button();
            this.textBox_RemotePort = new System.Windows.Forms.TextBox();
            this.textBox_LocalPort = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.button_Connect = new System.Windows.Forms.Button();
            this.comboBox_RemoteIP = new System.Windows.Forms.ComboBox();
            this.dataGridView_xnpTypeList = new System.Windows.Forms.DataGridView();
            this.groupBox_XnpActors = new System.Windows.Forms.GroupBox();
            this.checkBox_viewClients = new System.Windows.Forms.CheckBox();
            this.groupBox_SetState = new System.Windows.Forms.GroupBox();
            this.button_SetState = new System.Windows.Forms.Button();
            this.checkBox_AutoSetState = new System.Windows.Forms.CheckBox();
            this.comboBoxSupervisorStates = new System.Windows.Forms.ComboBox();
            this.groupBox_ConnectToSupervisor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_xnpTypeList)).BeginInit();
            this.groupBox_XnpActors.SuspendLayout();
            this.groupBox_SetState.SuspendLayout();
            this.SuspendLayout();
            // 
            // comboBox_LocalIP
            // 
            this.comboBox_LocalIP.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBox_LocalIP.FormattingEnabled = true;
            this.comboBox_LocalIP.Location = new System.Drawing.Point(187, 18);
            this.comboBox_LocalIP.Name = "comboBox_LocalIP";
            this.comboBox_LocalIP.Size = new System.Drawing.Size(111, 21);
            this.comboBox_LocalIP.TabIndex = 0;
            // 
            // groupBox_ConnectToSupervisor
            // 
            this.groupBox_ConnectToSupervisor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox_ConnectToSupervisor.Controls.Add(this.button_InstrumentSearch);
            this.groupBox_ConnectToSupervisor.Controls.Add(this.textBox_RemotePort);
            this.groupBox_ConnectToSupervisor.Controls.Add(this.textBox_LocalPort);
            this.groupBox_ConnectToSupervisor.Controls.Add(this.label2);
            this.groupBox_ConnectToSupervisor.Controls.Add(this.label1);
            this.groupBox_ConnectToSupervisor.Controls.Add(this.button_Connect);
            this.groupBox_ConnectToSupervisor.Controls.Add(this.comboBox_RemoteIP);
            this.groupBox_ConnectToSupervisor.Controls.Add(this.comboBox_LocalIP);
            this.groupBox_ConnectToSupervisor.Location = new System.Drawing.Point(3, 3);
            this.groupBox_ConnectToSupervisor.Name = "groupBox_ConnectToSupervisor";
            this.groupBox_ConnectToSupervisor.Size = new System.Drawing.Size(436, 80);
            this.groupBox_ConnectToSupervisor.TabIndex = 1;
            this.groupBox_ConnectToSupervisor.TabStop = false;
            this.groupBox_ConnectToSupervisor.Text = "Connect To Supervisor";
            // 
            // button_InstrumentSearch
            // 
            this.button_InstrumentSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_InstrumentSearch.Location = new System.Drawing.Point(355, 43);
            this.button_InstrumentSearch.Name = "button_InstrumentSearch";
            this.button_InstrumentSearch.Size = new System.Drawing.Size(75, 23);
            this.button_InstrumentSearch.TabIndex = 7;
            this.button_InstrumentSearch.Text = "Refresh";
            this.button_InstrumentSearch.UseVisualStyleBackColor = true;
            this.button_InstrumentSearch.Click += new System.EventHandler(this.ButtonInstrumentSearchClick);
            // 
            // textBox_RemotePort
            // 
            this.textBox_RemotePort.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_RemotePort.Location = new System.Drawing.Point(304, 46);
            this.textBox_RemotePort.Name = "textBox_RemotePort";
            this.textBox_RemotePort.Size = new System.Drawing.Size(45, 20);
            this.textBox_RemotePort.TabIndex = 6;
            // 
            // textBox_LocalPort
            // 
            this.textBox_LocalPort.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_LocalPort.Location = new System.Drawing.Point(304, 18);
            this.textBox_LocalPort.Name = "textBox_LocalPort";
            this.textBox_LocalPort.Size = new System.Drawing.Size(45, 20);
            this.textBox_LocalPort.TabIndex = 5;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(96, 48);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(85, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "Remote IP : Port";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(107, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(74, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "Local IP : Port";
            // 
            // button_Connect
            // 
            this.button_Connect.Location = new System.Drawing.Point(6, 18);
            this.button_Connect.Name = "button_Connect";
            this.button_Connect.Size = new System.Drawing.Size(75, 48);
            this.button_Connect.TabIndex = 2;
            this.button_Connect.Text = "Connect";
            this.button_Connect.UseVisualStyleBackColor = true;
            this.button_Connect.Click += new System.EventHandler(this.ButtonConnectClick);
            // 
            // comboBox_RemoteIP
            // 
            this.comboBox_RemoteIP.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBox_RemoteIP.DropDownWidth = 300;
            this.comboBox_RemoteIP.FormattingEnabled = true;
            this.comboBox_RemoteIP.Location = new System.Drawing.Point(187, 45);
            this.comboBox_RemoteIP.Name = "comboBox_RemoteIP";
            this.comboBox_RemoteIP.Size = new System.Drawing.Size(111, 21);
            this.comboBox_RemoteIP.TabIndex = 1;
            this.comboBox_RemoteIP.TextChanged += new System.EventHandler(this.ComboBoxRemoteIpTextChanged);
            // 
            // dataGridView_xnpTypeList
            // 
            this.dataGridView_xnpTypeList.AllowUserToAddRows = false;
            this.dataGridView_xnpTypeList.AllowUserToDeleteRows = false;
            this.dataGridView_xnpTypeList.AllowUserToResizeRows = false;
            this.dataGridView_xnpTypeList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView_xnpTypeList.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView_xnpTypeList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_xnpTypeList.Location = new System.Drawing.Point(8, 35);
            this.dataGridView_xnpTypeList.MultiSelect = false;
            this.dataGridView_xnpTypeList.Name = "dataGridView_xnpTypeList";
            this.dataGridView_xnpTypeList.ReadOnly = true;
            this.dataGridView_xnpTypeList.RowHeadersVisible = false;
            this.dataGridView_xnpTypeList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView_xnpTypeList.Size = new System.Drawing.Size(425, 159);
            this.dataGridView_xnpTypeList.TabIndex = 2;
            this.dataGridView_xnpTypeList.CellContentDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridViewXnpTypeListCellContentClick);
            this.dataGridView_xnpTypeList.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridViewXnpTypeListCellClick);
            this.dataGridView_xnpTypeList.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridViewXnpTypeListCellContentClick);
            // 
            // groupBox_XnpActors
            // 
            this.groupBox_XnpActors.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox_XnpActors.Controls.Add(this.checkBox_viewClients);
            this.groupBox_XnpActors.Controls.Add(this.dataGridView_xnpTypeList);
            this.groupBox_XnpActors.Location = new System.Drawing.Point(0, 139);
            this.groupBox_XnpActors.Name = "groupBox_XnpActors";
            this.groupBox_XnpActors.Size = new System.Drawing.Size(439, 200);
            this.groupBox_XnpActors.TabIndex = 3;
            this.groupBox_XnpActors.TabStop = false;
            this.groupBox_XnpActors.Text = "Xnp Actors";
            // 
            // checkBox_viewClients
            // 
            this.checkBox_viewClients.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBox_viewClients.AutoSize = true;
            this.checkBox_viewClients.Location = new System.Drawing.Point(350, 12);
            this.checkBox_viewClients.Name = "checkBox_viewClients";
            this.checkBox_viewClients.Size = new System.Drawing.Size(83, 17);
            this.checkBox_viewClients.TabIndex = 3;
            this.checkBox_viewClients.Text = "View Clients";
            this.checkBox_viewClients.UseVisualStyleBackColor = true;
            this.checkBox_viewClients.CheckedChanged += new System.EventHandler(this.CheckBoxViewClientsCheckedChanged);
            // 
            // groupBox_SetState
            // 
            this.groupBox_SetState.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox_SetState.Controls.Add(this.button_SetState);
            this.groupBox_SetState.Controls.Add(this.checkBox_AutoSetState);
            this.groupBox_SetState.Controls.Add(this.comboBoxSupervisorStates);
            this.groupBox_SetState.Location = new System.Drawing.Point(3, 89);
            this.groupBox_SetState.Name = "groupBox_SetState";
            this.groupBox_SetState.Size = new System.Drawing.Size(436, 44);
            this.groupBox_SetState.TabIndex = 4;
            this.groupBox_SetState.TabStop = false;
            this.groupBox_SetState.Text = "Supervisor State";
            // 
            // button_SetState
            // 
            this.button_SetState.Location = new System.Drawing.Point(354, 17);
            this.button_SetState.Name = "button_SetState";
            this.button_SetState.Size = new System.Drawing.Size(75, 23);
            this.button_SetState.TabIndex = 2;
            this.button_SetState.Text = "Set State";
            this.button_SetState.UseVisualStyleBackColor = true;
            this.button_SetState.Click += new System.EventHandler(this.ButtonSetStateClick);
            // 
            // checkBox_AutoSetState
            // 
            this.checkBox_AutoSetState.AutoSize = true;
            this.checkBox_AutoSetState.Checked = true;
            this.checkBox_AutoSetState.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_AutoSetState.Location = new System.Drawing.Point(6, 21);
            this.checkBox_AutoSetState.Name = "checkBox_AutoSetState";
            this.checkBox_AutoSetState.Size = new System.Drawing.Size(130, 17);
            this.checkBox_AutoSetState.TabIndex = 1;
            this.checkBox_AutoSetState.Text = "Set State On Connect";
            this.checkBox_AutoSetState.UseVisualStyleBackColor = true;
            this.checkBox_AutoSetState.CheckedChanged += new System.EventHandler(this.CheckBoxAutoSetStateCheckedChanged);
            // 
            // comboBoxSupervisorStates
            // 
            this.comboBoxSupervisorStates.FormattingEnabled = true;
            this.comboBoxSupervisorStates.Location = new System.Drawing.Point(197, 17);
            this.comboBoxSupervisorStates.Name = "comboBoxSupervisorStates";
            this.comboBoxSupervisorStates.Size = new System.Drawing.Size(151, 21);
            this.comboBoxSupervisorStates.TabIndex = 0;
            this.comboBoxSupervisorStates.SelectedIndexChanged += new System.EventHandler(this.ComboBoxSupervisorStatesSelectedIndexChanged);
            // 
            // ConnectionUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox_SetState);
            this.Controls.Add(this.groupBox_XnpActors);
            this.Controls.Add(this.groupBox_ConnectToSupervisor);
            this.Name = "ConnectionUserControl";
            this.Size = new System.Drawing.Size(442, 342);
            this.Load += new System.EventHandler(this.ConnectionUserControlLoad);
            this.groupBox_ConnectToSupervisor.ResumeLayout(false);
            this.groupBox_ConnectToSupervisor.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_xnpTypeList)).EndInit();
            this.groupBox_XnpActors.ResumeLayout(false);
            this.groupBox_XnpActors.PerformLayout();
            this.groupBox_SetState.ResumeLayout(false);
            this.groupBox_SetState.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
