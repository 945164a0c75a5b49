/*
 * Function identifiers for the device common interface; values 1 to 5 sit beside a block from 0xd2
 * to 0xed, and no two members share a value.
 */
namespace Brimeto.Core.DeviceCommon
{
	public enum FunctionId : byte
	{
		Bounce = 0xd2,
		StartStreamWithData = 0xd3,
		StopStreamWithData = 0xd4,
		StopCommand = 216,
		Stop = 217,

		ReadTraceSettings = 220,
		TraceMaskBitInformation = 237,
		SendLocallyStoredTrace = 218,
		ClearLocallyStoredTrace = 219,
		StoreTraceStartSettings = 221,
		ClearStoredTraceSettings = 222,
		SetClientBounceMode = 1,
		SendServiceLogEntries = 2,
		ClearServiceLogEntries = 3,
		WriteServiceLogEntry = 4,
		QueryRequestStatus = 5,
	}
}
