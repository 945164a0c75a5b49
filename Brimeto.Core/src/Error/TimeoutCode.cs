namespace Brimeto.Core.Error
{
	/// <summary>
	/// Error codes associated with timeout errors in one or more parts of the instrument.
	/// </summary>
	public enum TimeoutCode : byte
	{
		/// <summary>
		/// No error.
		/// </summary>
		None,
		/// <summary>
		/// Accuracy value was not reached on time.
		/// </summary>
		PositioningAccuracyNotReached,

	};
}
