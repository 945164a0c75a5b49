/*
 * Byte ids for the common diagnostics functions, numbered from 0x01.
 */
namespace Brimeto.Core.CommonDiagnostics
{
#region Generated from Constants.CommonDiagnostics.FunctionIds
public enum FunctionId: byte{
	GetTemperatures = 0x01,
	GetAdValues = 0x02,
	GetSysInfo = 0x03,
	SimCapabilityError = 0x04
}
#endregion
}
