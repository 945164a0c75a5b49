namespace Brimeto.Core.Supervisor
{
	/// <summary>
	/// Which kind of event
	/// </summary>
	public enum ServerEventReason : uint
	{
		/// <summary>
		/// Instrument or some part probably changed
		/// </summary>
		CapabilitiesChanged = 1,
	}
}
