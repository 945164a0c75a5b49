/*
 * Supervisor event identifiers, implicitly numbered from Trace = 1 to DeviceStateChange = 7.
 */
namespace Brimeto.Core.Supervisor
{
	public enum EventId : byte
	{
		Trace = 1,
		Log,
		Network,
		Server,
		StateChange,
		Session,
		DeviceStateChange
	}
}
