namespace Brimeto.Core.Serial
{
	/// <summary>
	/// Commands for the serial port interface.
	/// </summary>
	public enum FunctionId : byte
	{
		/// <summary>
		/// Opens the serial port with the specified speed, parity, stop bits and data
		/// bits.
		/// </summary>
		Open = 0x01,
		/// <summary>
		/// Closes the serial port.
		/// </summary>
		Close = 0x02,
	}
}
