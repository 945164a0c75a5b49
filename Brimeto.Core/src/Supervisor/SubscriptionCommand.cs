using System.ComponentModel;

namespace Brimeto.Core.Supervisor
{
	/// <summary>
	/// The allowed subscription commands. Used as a parameter to the Subscribe function.
	/// </summary>
	[Description("Specifies if a client is subscribing or unsubscribing.")]
	public enum SubscriptionCommand : byte
	{
		[Description("Not a valid subsription command.")]
		None = 0,

		[Description("Activates subscriptions.")]
		Subscribe,

		[Description("Deactivates subscription.")]
		Unsubscribe,

		/// <summary>
		/// SubscribeFlags takes 3 and UnsubscribeFlags takes 4, following Unsubscribe at 2.
		/// </summary>
		SubscribeFlags,
		UnsubscribeFlags,
	}
}
