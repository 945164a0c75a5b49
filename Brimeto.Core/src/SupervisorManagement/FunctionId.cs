/*
 * Byte-sized ids 1 to 3 for the PIN and PUK management functions.
 */
namespace Brimeto.Core.SupervisorManagement
{
    public enum FunctionId : byte
    {
        SetPin = 1,
        GetPinPukStatus = 2,
        GetPinPuk = 3
    }
}
