/*
 * Byte ids for opening, closing and querying commands and for command events, plus the uint status
 * a query reports, with None at zero.
 */
namespace Brimeto.Core.CmdMgr
{
#region Generated from Constants.CMD.FunctionIds
public enum FunctionId: byte{
	OpenCommand = 0x01,
	CloseCommand = 0x02,
	QueryCommand = 0x03
}
#endregion
#region Generated from Constants.CMD.Query.Status
public enum QueryStatus: uint{
	None = 0,
	Completed = 1,
	InProgress = 2,
	Closed = 3,
	Failed = 4
}
#endregion
#region Generated from Constants.CMD.Events
public enum EventId: byte{
	IssueComplete = 0x01,
	CommandCompleted = 0x02
}
#endregion
}
