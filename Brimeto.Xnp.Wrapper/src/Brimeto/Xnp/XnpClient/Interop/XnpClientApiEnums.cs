using System;

namespace Brimeto.Xnp.XnpClient.Interop
{
    /// <summary>
    /// Enum representing the XNP client API supported Cirronet carrier detect methods
    /// </summary>
    public enum XnpClientCirronetCarrierDetectMethod
    {
        /// <summary>
        /// Carrier detect line watched on a Cirronet link.
        /// </summary>
        DCD,
        RING
    }

    /// <summary>
    /// Enum representing the XNP client API call result
    /// </summary>
    public enum XnpClientResult
    {
        /// <summary>
        /// Ok is zero by default numbering; native calls return these as ints and callers compare
        /// with (int)XnpClientResult.Ok.
        /// </summary>
        Ok,
        Error,
        InvalidPointer,
        InvalidLink,
        NotConnected,
        InvalidParameter,
        Exception,
        WrongAddress,
        AllocationError
    }
}
