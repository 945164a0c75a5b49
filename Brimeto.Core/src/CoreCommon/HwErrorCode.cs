using System;
using System.ComponentModel;

namespace Brimeto.Core.CoreCommon
{
	/// <summary>
	/// Type of hardware problem if any.
	/// </summary>
	public enum HwErrorCode : byte
	{
		/// <summary>
		/// No error.
		/// </summary>
		None,
		/// <summary>
		/// A general failure of a HwPart
		/// </summary>
		[Description("A general failure of a HwPart")]
		Failed,
		/// <summary>
		/// An error in flash, as an example the checksum is corrupt
		/// </summary>
		[Description("An error in flash, as an example the checksum is corrupt")]
		Flash,
		/// <summary>
		/// As an example a RAM test failed
		/// </summary>
		[Description("As an example a RAM test failed")]
		Ram,
		/// <summary>
		/// Failed reading I2C
		/// </summary>
		[Description("Failed reading I2C")]
		I2c,
	}
}
