/*
 * Positions of FI header fields; Timeout spans 3 and 4 because CommandHandle starts at 5, and Data
 * follows at 8.
 */
namespace Brimeto.Core.XnpProtocol
{
    public enum FiHeadFieldOffset : uint
    {
        InterfaceId = 0,
        MessageType = 1,
        MessageId = 2,
        Timeout = 3,
        CommandHandle = 5,
        RequestStatus = 6,
        DataOffset = 7,
        Data = 8,
    }
}
