namespace Brimeto.Core.DeviceCommon
{
	/// <summary>
	/// Unique indentifier for background tasks on a instrument. The id is used in functions to start and stop background tasks.
	/// </summary>
	public enum BackgroundTaskId : uint
	{
		/// <summary>
		/// Tracking, or laser observation.
		/// </summary>
		Tracking = 1,
		/// <summary>
		/// Some instruments has video streaming,
		/// so better have it standardized.
		/// </summary>
		Video,
	}
}
