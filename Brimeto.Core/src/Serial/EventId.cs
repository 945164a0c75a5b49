namespace Brimeto.Core.Serial
{
	/// <summary>
	/// Serail port interface events ids
	/// </summary>
	public enum EventId : byte
	{
		/// <summary>
		/// Reported when an incoming message is received (DataOut event; data from instrument)
		/// </summary>
		DataIn = 101,
		/// <summary>
		/// Not implemented
		/// </summary>
		DataOut = 102
	}
}
