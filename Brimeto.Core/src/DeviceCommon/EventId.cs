namespace Brimeto.Core.DeviceCommon
{
	/// <summary>
	/// StopCommandEvent and FunctionId.StopCommand are both 216, but events and functions are
	/// separate number spaces.
	/// </summary>
	public enum EventId : byte
	{
		StreamWithData = 0xCB,

		/// <summary>
		/// When sent by device, informs client that current Bounce has expired. 
		/// </summary>
		BounceExpired = 1,

		ServiceLogEntry = 2,
		StopCommandEvent = 216,
	}
}
