/*
 * Byte ids 230 to 239 for variable functions; 232 has no member, and PtVarClearCommit (238) sits
 * out of numeric order.
 */
namespace Brimeto.Core.Variables
{
    public enum FunctionId : byte
    {
        PtVarCommit = 230,

        TVarCommit = 231,

        PVarGetIdList = 233,

        PVarGet = 234,

        PVarClear = 235,

        PVarStore = 236,

        TVarGetIdList = 237,
        PtVarClearCommit = 238,

        TVarGet = 239
    }
}
