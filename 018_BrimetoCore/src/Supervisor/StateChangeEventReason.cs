namespace Brimeto.Core.Supervisor
{
	/// <summary>
	/// Reasons for StateChange events
	/// </summary>
	public enum StateChangeEventReason : uint
	{
		/// <summary>
		/// State left
		/// </summary>
		LeftFromState = 1,

		/// <summary>
		/// State entered
		/// </summary>
		EnteredToState
	}
}
