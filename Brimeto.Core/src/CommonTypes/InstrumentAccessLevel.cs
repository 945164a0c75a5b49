using System.ComponentModel;

namespace Brimeto.Core.CommonTypes
{
	/// <summary>
	/// Access levels controls what functionality a client can use.
	/// Note: Values 2, 3 and 4 are obsolete, and should not be (re)used.
	/// </summary>
	[Description("Access levels controls what functionality a client can use.\n"
		+ "Note: Values 2, 3 and 4 are obsolete, and should not be (re)used.")]
	public enum InstrumentAccessLevel : byte
	{
		/// <summary>
		/// No level unlocked, default at registration.
		/// </summary>
		[Description("No level unlocked, default at registration.")]
		Locked = 0,

		/// <summary>
		/// Normal user access.
		/// </summary>
		[Description("Normal user access.")]
		User = 1,

		

		/// <summary>
		/// Special access for listener without session.
		/// Can be used to let a client retreive trace and traffic information.
		/// </summary>
		[Description("Special access for listener without session."
			+ " Can be used to let a client retreive trace"
			+ " and traffic information.")]
		Trace = 20,

		/// <summary>
		/// Exended user rights, Access to service mode etc.
		/// </summary>
		[Description("Exended user rights,"
			+ " Access to service mode etc.")]
		Service = 50,

		/// <summary>
		/// Internal client registered by a device.
		/// 
		/// </summary>
		[Description("Internal client registered by a device.")]
		Device = 80,

		/// <summary>
		/// Full rights.
		/// </summary>
		[Description("Full rights.")]
		Admin = 100,
		// Names the XNP wrapper and its controls (Brimeto.Xnp.Wrapper, Brimeto.Xnp.Common) use for these levels.
		None = Locked, INVALID = Locked, UserAccess = User, Operator = User, SetCfgDesc = Service, Instrument_Maximum = Admin
	};
}
