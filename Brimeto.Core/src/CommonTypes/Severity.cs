using System.ComponentModel;

namespace Brimeto.Core.CommonTypes
{
	/// <summary>
	/// Severity of a reported condition.
	/// </summary>
	public enum Severity : byte
	{
		/// <summary>
		/// Information to user or service
		/// </summary>
		[Description("Information to user or service")]
		Info = 1,

		/// <summary>
		/// A small error occured that doesnt neccessary affect the main functionality.
		/// </summary>
		[Description("A small error occured that doesnt neccessary affect the main functionality.")]
		Warning = 2,

		/// <summary>
		/// An error occured in the instrument that stops it from working.
		/// </summary>
		[Description("An error occured in the instrument that stops it from working, a restart might fix the problem,"
			+ " if several restarts does not help the instrument should be sent to service.")]
		Error = 3,
	}
}
