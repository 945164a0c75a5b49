namespace Brimeto.Core.InstrumentConnect
{
	/// <summary>
	/// Define the function ID used in the Instrument connect interface.
	/// </summary>
	public enum FunctionId : byte
	{
		/// <summary>
		/// Sent to a part in the instrument to prepare a connection; Claim hardware resources. The sender of the first prepare becomes the session commander.
		/// </summary>
		Prepare = 0x01,

		
	}
}
