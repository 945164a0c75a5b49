namespace Brimeto.Types.Devices
{
	/// <summary>
	/// Interface for all protocol definations, this is boiler plate
	/// and used as a starting point for resolving.
	/// </summary>
	public interface IProtocolDefinition
	{
		/// <summary>
		/// This is the starting point for resolving: each device reached from here lists its own
		/// interfaces.
		/// </summary>
		DeviceDefinition[] ProtocolDevices { get; }
	}
}
