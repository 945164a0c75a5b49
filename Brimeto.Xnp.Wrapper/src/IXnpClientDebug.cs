using Brimeto.Types.Devices;
using Brimeto.Xnp.XnpClient.Interop;

namespace Brimeto.Xnp.Wrapper
{
    

    /// <summary>
    /// Interface wrapper client debugging methods
    /// </summary>
    public interface IXnpClientDebug
    {
        /// <summary>
        /// Obtain the link handle
        /// </summary>
        uint LinkHandle { get; }

        /// <summary>
        /// Special debug property to disable timeout on send requests, should ONLY be used when using a statically compiled protocol otherwise timeout can't be determated.
        /// </summary>
        bool UseInfiniteTimeoutOnRequest { get; set; }

        /// <summary>
        /// Special debug function to print all sent and received trafic to Console.
        /// </summary>
        void SetRawCallbacks(XnpClientApi.XnpRawReceiveCallback rawReceiveCallback, XnpClientApi.XnpRawSendCallback rawSendCallback);

        /// <summary>
        /// Client trace output file
        /// </summary>
        string ClientTrafficTraceFile { get; set; }

        /// <summary>
        /// Should the client traffic trace file be openend with the append fmode
        /// </summary>
        bool AppendClientTrafficTrace { get; set; }

        /// <summary>
        /// Client trace output file
        /// </summary>
        string ClientTraceFile { get; set; }

        /// <summary>
        /// Should the client trace file be openend with the append fmode
        /// </summary>
        bool AppendClientTrace { get; set; }

        /// <summary>
        /// Debug only, method is used for sending events to non device envelope
        /// </summary>
        /// <param name="eventData">Event data to send</param>
        /// <param name="handle">Event handle</param>
        /// <param name="toAddress">Address to send to</param>
        IRequestInfo SendDeviceEvent(IEventData eventData, int handle, uint toAddress);

        /// <summary>
        /// Ping time
        /// </summary>
        uint PingTime { get; set; }

        /// <summary>
        /// Should the ping time override be used
        /// </summary>
        bool UsePingOverride { get; set; }
    }
}
