namespace Brimeto.Core.OneWireManagement
{
	/// <summary>
	/// Commands for OneWire management
	/// </summary>
	public enum FunctionId : byte
	{
		/// <summary>
		/// Clear the OwCache
		/// </summary>
		ClearOneWireCache = 1,
		/// <summary>
		/// Read the OwCache
		/// </summary>
		ReadOneWireCache = 2
	};
}
