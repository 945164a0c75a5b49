/*
 * Declares the client-side connection state: default and latest local and remote IP addresses,
 * default ports, link info, access level and its callback, wanted and current supervisor states,
 * the client object, a data table, the current XNP type and its list, and the instrument protocol.
 * Change events exist only for the supervisor connection flag, set-state-on-connect, both
 * supervisor states, view clients, current XNP type and instrument protocol. Changes to every
 * other property go unannounced.
 */
using System;
using System.Data;
using System.Net;
using Brimeto.Core.CommonTypes;
using Brimeto.Core.Supervisor;
using Brimeto.Xnp.Common.HelpClasses;
using Brimeto.Xnp.Wrapper;

namespace Brimeto.Xnp.Common.Models
{
    public interface IXnpClientModel
    {
        #region Events

        event EventHandler ConnectedToSupervisorChanged;
        event EventHandler SetStateOnConnectChanged;
        event EventHandler WantedSupervisorStateChanged;
        event EventHandler ViewClientsChanged;
        event EventHandler CurrentXnpTypeChanged;
        event EventHandler SupervisorStateChanged;
        event EventHandler InstrumentProtocolChanged;

        #endregion

        #region Properties

        /// <summary>
        /// Addresses, ports, link info, access level, client, table and type list raise no change
        /// events, so listeners must read them when needed.
        /// </summary>
        IPAddress DefaultLocalIPAddress { get; set; }
        IPAddress DefaultRemoteIPAddress { get; set; }
        IPAddress LatestLocalIPAddress { get; set; }
        IPAddress LatestRemoteIPAddress { get; set; }
        XnpLinkInfo CurrentLinkInfo { get; set; }
        InstrumentAccessLevel AccessLevel { get; set; }
        AccessLevelCallback AccessLevelCallback { get; set; }
        StateId WantedSupervisorState { get; set; }
        StateId SupervisorState { get; set; }
        IXnpClientBase XnpClient{ get; set; }
        DataTable Table { get; set; }
        XnpType CurrentXnpType { get; set; }
        XnpTypeList XnpList { get; set; }
        Int32 DefaultLocalPortNumber { get; set; }
        Int32 DefaultRemotePortNumber { get; set; }
        bool ViewClients { get; set; }
        bool SetStateOnConnect { get; set; }
        /// <summary>
        /// ConnectedToSupervisor is read-only here, so it cannot be set through this interface;
        /// ConnectedToSupervisorChanged signals when it changes.
        /// </summary>
        bool ConnectedToSupervisor { get; }
        ProtocolDescriptor InstrumentProtocol { get; set; }

        #endregion
    }
}
