/*
 * Declares a connection view and its link state enum. The view raises events for connect and
 * set-state buttons, option changes and grid cell clicks. It takes IP lists, supervisor states,
 * link status and a client table pushed in by its caller. It asks its caller whether to join an
 * existing session and for a PIN or PUK answer.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Net;
using System.Windows.Forms;
using Brimeto.Core.Supervisor;
using Brimeto.Core.SupervisorManagement;
using Brimeto.Xnp.Common.UserControls.ConnectionUserControl;

namespace Brimeto.Xnp.Common.Views
{
    /// <summary>
    /// NotDefined is first, so it is the default value of an uninitialised ConnectionLinkState.
    /// </summary>
    public enum ConnectionLinkState
    {
        NotDefined, Disconnected, Connected, LinkDown
    }

    public interface IConnectionView
    {
        #region Events

        event EventHandler ConnectButtonClicked;
        event EventHandler SetStateButtonClicked;
        event EventHandler SetStateOnConnectChanged;
        event EventHandler WantedSupervisorStateChanged;
        event EventHandler<DataGridViewCellEventArgs> CellContentClick;
        event EventHandler<DataGridViewCellEventArgs> CellClick;
        event EventHandler<ViewClientsCheckedChangeEventargs> ViewClientChanged;

        #endregion

        #region Properties

        /// <summary>
        /// Many properties are set-only, so the caller pushes values into the view but cannot read
        /// them back through this interface.
        /// </summary>
        bool SupervisorOnline { set; }
        bool SetStateOnConnect { set; get; }
        /// <summary>
        /// Chosen IPs and ports are exposed as strings, not IPAddress or int values.
        /// </summary>
        string CurrentLocalIP { get; }
        string CurrentRemoteIP { get; }
        string CurrentLocalPort { get; set; }
        string CurrentRemotePort { get; set; }
        StateId WantedSupervisorState { set; get; }
        StateId CurrentSupervisorState { set; }
        List<IPAddress> LocalIPList { set; }
        List<IPAddress> RemoteIPList { set; }
        List<StateId> SupervisorStates { set; }
        int SelectedXnpTypeIndex { set; }
        bool ConnectedToSupervisor { set;  }
        ConnectionLinkState LinkStatus { set; }
        DataTable DataGridViewDataSource { set; }

        #endregion

        #region Methods

        /// <summary>
        /// The join decision comes from the view as a bool, given the existing session's name and
        /// owner.
        /// </summary>
        bool JoinExistingSessionOnConnect(string existingSessionName, string exisitingSessionOwner);
        /// <summary>
        /// The remaining-tries count is a byte, so it ranges from 0 to 255.
        /// </summary>
        string PinPukCallback(PinPukStatus pinPukStatus, byte triesRemaining);

        #endregion
    }
}
