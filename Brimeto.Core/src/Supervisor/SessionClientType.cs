/*
 * Labels the role a client has in a session; Unknown is 0, so a default-initialized value reads as
 * not yet set.
 */
using System.ComponentModel;

namespace Brimeto.Core.Supervisor
{
	/// <summary>
	/// Different types of clients that can be included in a session
	/// </summary>
	[Description("Enumeration with the session client types used in session handling")]
	public enum SessionClientType : uint
	{
		[Description("Unknown type (not initiated)")]
		Unknown = 0,

		/// <summary>
		/// Implicit numbering gives Owner 1 through ElevatedJoin 5, so inserting a member before
		/// ElevatedJoin shifts every later value.
		/// </summary>
		[Description("The session owner (the client that created the session)")]
		Owner,
		[Description("Internal client")]
		Internal,
		[Description("A passive (listener) client that joined the session")]
		PassiveJoin,
		[Description("A user level client that joined the session")]
		UserJoin,
		[Description("A client with elevated rights that joined the session")]
		ElevatedJoin
	}
}
