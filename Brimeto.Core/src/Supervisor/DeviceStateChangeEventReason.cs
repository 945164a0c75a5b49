using System.ComponentModel;

namespace Brimeto.Core.Supervisor
{
	/// <summary>
	/// Reasons for DeviceStateChange events
	/// </summary>
	[Description("Reasons for DeviceStateChange events")]
	public enum DeviceStateChangeEventReason : uint
	{
		/// <summary>
		/// State entered
		/// </summary>
		EnteredToState = 1
	}
}
