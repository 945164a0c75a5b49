/*
 * Each message type is a single bit (1, 2, 4, 8), though without [Flags] a combined value prints
 * as a number.
 */
using System.Text;
using System.ComponentModel;

namespace Brimeto.Core.XnpProtocol
{
    [Description("Identifies which message type the XNP-TCP header contains")]
    public enum TcpMessageType : byte
    {
        Ctrl = 0x01,
        Udp  = 0x02,
        Xnp  = 0x04,
        Ascii = 0x08
    }
}
