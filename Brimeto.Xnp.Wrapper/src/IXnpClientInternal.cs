/*
 * Declares device-address messaging: requests that return a response through an out parameter,
 * one-way events, setting up and removing a connection to a device, and an event that delivers
 * incoming device data with its FI header.
 */
using Brimeto.Types.Devices;
using Brimeto.Xnp.XnpClient.Interop;

namespace Brimeto.Xnp.Wrapper
{
    public delegate void XnpDeviceEventHandler(uint deviceAddress, Brimeto.Core.XnpProtocol.FiHeader headFi, DeviceFuncBase funcData);

    public interface IXnpClientInternal
    {     
        IRequestInfo SendRequest(IRequestData requestData, int handle, uint deviceAddress, out IResponseData responseData);

        IRequestInfo SendEvent(IEventData eventData, int handle, uint deviceAddress);

        IRequestInfo SetupConnectionToDevice(uint deviceAddress);

        IRequestInfo RemoveConnectionToDevice(uint deviceAddress);

        event XnpDeviceEventHandler DeviceEvent;
    }
}
