using System.ComponentModel;

namespace Brimeto.Core.Supervisor
{
	/// <summary>
	/// Describes the action to be taken when process completes
	/// </summary>
	[Description("Describes the action to be taken when process completes")]
	public enum ProcessFailAct : byte
	{
		/// <summary>
		/// Do nothings
		/// </summary>
		Nothing = 0,
		/// <summary>
		/// Restart the object
		/// </summary>
		Restart,
		/// <summary>
		/// Try with new state
		/// </summary>
		AlternativeParams
	}
}
