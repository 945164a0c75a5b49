namespace Brimeto.Core.InstrumentConnect
{
	/// <summary>
	/// Define the event ID used in the Instrument connect interface.
	/// </summary>
	public enum EventId : byte
	{
		/// <summary>
		/// Sent from a part in the instrument when a prepare has been made
		/// </summary>
		PrepareComplete = 1,
	}
}
