using System.ComponentModel;

namespace Brimeto.Core.Supervisor
{
	/// <summary>
	/// Possible link types
	/// </summary>
	[Description("Link Types, Radiolinks have the \"most significant bit set\"")]
	public enum LinkTypes : byte
	{
		Invalid = 0,
		Usb = 1,
		Ethernet = 2,
		/// <summary>
		/// Radiolinks have the "most significant bit set"
		/// </summary>
		Bluetooth = 0x80 + 1,
		/// <summary>
		/// Radio links set bit 0x80: Bluetooth is 0x81, WiFi 0x82 and Cirronet 0x84.
		/// </summary>
		WiFi = 0x80 + 2,
		Cirronet = 0x80 + 4,

		/// <summary>
		/// 0xFF also has the 0x80 bit set, so check for Any before treating a value as a radio
		/// link.
		/// </summary>
		Any = 0xFF
	}
}
