/*
 * Byte message types numbered implicitly after None = 0: Request 1, Response 2, DeviceEvent 3,
 * ClientEvent 4, so reordering members changes their values.
 */
using System.ComponentModel;
namespace Brimeto.Core.XnpProtocol
{
    [Description("The FI message type indicates which type of FI message the data contains.")]
    public enum FiMessageType : byte
    {
        None = 0x00,
        [Description("A request from a client to a device.")]
        Request,
        [Description("Response sent from a device to a client.")]
        Response,
        [Description("Event sent from a device to a client.")]
        DeviceEvent,
        [Description("Event sent from client to device")]
        ClientEvent
    }
}
