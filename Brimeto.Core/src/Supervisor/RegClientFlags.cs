using System;

namespace Brimeto.Core.Supervisor
{
	/// <summary>
	/// Defines behaviour change in client registration via flags.
	/// </summary>
	[Flags]
	public enum RegClientFlags : uint
	{
		/// <summary>
		/// This is a flags enum, and zero requests no behaviour change.
		/// </summary>
		None = 0,
		/// <summary>
		/// Client Register Name will be set to Unique in case another client has the 
		/// same name in the Supervisor Client Register
		/// </summary>
		MatchNameCollision = 0x1
	}
}
