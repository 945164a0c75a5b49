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
		EnteredToState,
		// Names the XNP wrapper and its controls (Brimeto.Xnp.Wrapper, Brimeto.Xnp.Common) read the entered state under.
		Internal = EnteredToState, NewState = EnteredToState
	}
}
