namespace Brimeto.Core.Core
{
	/// <summary>
	/// The interface identities defined in the CORE project.
	///	</summary>
	public enum InterfaceId : byte
	{
		/// <summary>
		/// This interface is used internaly in XnpCore. The interface is used by to obtain information about XNP capabilites in upper layers in router. 
		/// </summary>
		XnpInternal = 1,
		/// <summary>
		/// An interface number only gives meaning to a function or event number that travels with
		/// it. FileTransfer, Serial and Supervisor each reuse small function numbers.
		/// </summary>
		DeviceCommon = 2,
		FileTransfer = 0x10,
		Serial = 0x17,
		OneWireManagement = 0x18,
		Variables = 0x19,
		CommonDiagnostics = 0x20,
		Battery = 0x60,

		/// <summary>
		/// The 248 to 255 block sits at the top of the byte range, next to the lower interface
		/// numbers.
		/// </summary>
		SupervisorManagement = 248,
		BurstTest = 250,
		CmdMgr = 251,
		InstrumentConnect = 252,
		WirelessNetworking = 253,
		SupervisorDiagnostic = 254,
		Supervisor = 255,
	}
}
