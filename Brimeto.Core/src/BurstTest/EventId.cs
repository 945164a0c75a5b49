/*
 * Byte identifiers for the events raised by the burst test.
 */
namespace Brimeto.Core.BurstTest
{
#region Generated from Constants.BurstTest.Events
public enum EventId: byte{
	Burst = 0x01
}
#endregion
}
