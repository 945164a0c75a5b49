namespace Brimeto.Core.InstrumentConnect
{
	/// <summary>
	/// Kind of status for Prepare command
	/// </summary>
	public enum PrepareStatus : byte
	{
		/// <summary>
		/// No result
		/// </summary>
		None,
		/// <summary>
		/// Everything went well, will be success
		/// </summary>
		Ok,
		/// <summary>
		/// Another session is busy, will result in error
		/// </summary>
		AnotherSessionInUse,
		
		/// <summary>
		/// Still deciding, may become progress or success/error
		/// </summary>
		InProgress, // These do not work well my current way of handling (task based prepare result)

		/// <summary>
		/// Device please register, will quickly result in a ready result or a failure
		/// </summary>
		MissingDevice,
		/// <summary>
		/// Failed to activate a device. Do not know if we need it...
		/// </summary>
		DeviceRegistrationFailed = 8,
		/// <summary>
		/// Unknown reason, will be an error
		/// </summary>
		Unknown = 255
	}
}
