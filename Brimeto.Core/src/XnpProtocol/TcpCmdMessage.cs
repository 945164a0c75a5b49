/*
 * XNP-TCP command ids 1 to 6 in sequence, then LinkOk 0x3F (63) and LinkMissing 0x7F (127), set
 * apart from them.
 */
using System.ComponentModel;
namespace Brimeto.Core.XnpProtocol
{
    [Description("Identifies which command the XNP-TCP header contains")]
    public enum TcpCmdMessage : byte
    {
        WhoAreYou = 0x01,
        Goodbye = 0x02,
        Negotiate = 0x03,
        Agree = 0x04,
        InvalidToken = 0x05,
        Greet = 0x06,

        LinkOk = 0x3F,
        LinkMissing = 0x7F
    }
}
