/*
 * Gives the reason carried with a session event; each member is numbered explicitly from 0 to 7,
 * so reordering the members does not change their values.
 */
using System.Linq;
using System.ComponentModel;

namespace Brimeto.Core.Supervisor
{
	/// <summary>
	/// Which kind of event
	/// </summary>
	public enum SessionEventReason : uint
	{
		[Description("No valid reason given")]
		None = 0,
		
		/// <summary>
		/// Unlike ClientAbandonedSession, the client left without unregistering and may still
		/// return.
		/// </summary>
		[Description("Sent when a client has disconnected without a proper unregister, i.e the client might come back.")]
		ClientTemporaryGone = 1,

		[Description("A client has abandoned the session")]
		ClientAbandonedSession = 2,

		[Description("A client has joined the current session")]
		ClientJoinedSession = 3,
		
		[Description("The last client in the session left the session")]
		SessionClosed = 4,

		[Description("The current session has changed owner")]
		SessionChangedOwner = 5,

		[Description("A session has been created. To get more session info, use GetSessionInfo request.")]
		SessionCreated = 6,

		[Description("Client has been kicked out of it's session by an admin. It will be unregistered from all registered devices")]
		ClientSessionKick = 7
	}
}
