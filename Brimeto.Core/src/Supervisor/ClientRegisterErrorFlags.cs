using System;
using System.ComponentModel;

namespace Brimeto.Core.Supervisor
{
	/// <summary>
	/// These are bit flags, and several can arrive in one byte, for example SameName | Unlocked =
	/// 0x0A. Test with a bitwise AND, not equality. Bits 0x01 to 0x40 are taken, so 0x80 is the
	/// only free bit.
	/// </summary>
	[Flags]
	public enum ClientRegisterErrorFlags : byte
	{
		/// <summary>
		/// Zero means no condition was raised.
		/// </summary>
		None = 0,
		/// <summary>
		/// Already a client registered that fit this description.
		/// </summary>
		[Description("Already a client registered that fit this description.")]
		AlreadyRegistered = 0x01,
		/// <summary>
		/// Client with same name was detected
		/// </summary>
		[Description("Client with same name was detected")]
		SameName = 0x02,
		/// <summary>
		/// Client at same address was detected.
		/// </summary>
		[Description("Client at same address was detected.")]
		SameAddess = 0x04,
		/// <summary>
		/// This client has alread unlocked the system, See session info for accessLevel
		/// </summary>
		[Description("This client has alread unlocked the system, See session info for accessLevel")]
		Unlocked = 0x08,
		/// <summary>
		/// PIN/PUK protection is enabled if set.
		/// </summary>
		[Description("PIN/PUK protection is enabled if set.")]
		PinPukEnabled = 0x10,
		/// <summary>
		/// The instrument is locked and requires PIN code.
		/// </summary>
		[Description("The instrument is locked and requires PIN code.")]
		PinLocked = 0x20,
		/// <summary>
		/// The instrument is locked and requires PUK code.
		/// </summary>
		[Description("The instrument is locked and requires PUK code.")]
		PukLocked = 0x40,
		// Names the XNP wrapper (Brimeto.Xnp.Wrapper) reads the registration result under.
		RegisterClientToSupervisor_Response_Result_rc_Success = None,
		RegisterClientToSupervisor_Response_Result_rc_CurrentCCSPlusAuthPending = Unlocked,
		RegisterClientToSupervisor_Response_Result_rc_PinPukPending = PinLocked | PukLocked,
	}
}
