/*
 * Describes a TCP link by local and remote endpoints. It passes the remote address and port, as
 * text, to the XnpClientApi calls that connect, create or switch a link. The defaults point at
 * loopback, with port 5555 for the remote end and 0 for the local one.
 */
using System.Net;
using System.Globalization;
using Brimeto.Xnp.XnpClient.Interop;

namespace Brimeto.Xnp.Wrapper
{
    public class XnpTcpLinkInfo : XnpLinkInfo
    {
        public const int DefaultLocalPortNumber = 0;
        public const int DefaultRemotePortNumber = 5555;

        public static IPEndPoint DefaultLocalIPEndpoint = new IPEndPoint(System.Net.IPAddress.Loopback, DefaultLocalPortNumber);

        public static IPEndPoint DefaultRemoteIPEndpoint = new IPEndPoint(System.Net.IPAddress.Loopback, DefaultRemotePortNumber);

        public IPEndPoint LocalEndpoint
        {
            get;
            private set;
        }

        public IPEndPoint RemoteEndpoint
        {
            get;
            private set;
        }

        public override string Description
        {
            get { return string.Format("{0} to {1}:{2}", LinkType, RemoteEndpoint.Address.ToString(), RemoteEndpoint.Port); }
        }

        public override uint ConnectionTimeoutMs
        {
            // 10000 ms, shorter than the 30000 ms of the COM port link.
            get { return 10000; }
        }

        /// <summary>
        /// Neither endpoint is checked here, so a null RemoteEndpoint shows up only when
        /// Description or a link call dereferences it.
        /// </summary>
        public XnpTcpLinkInfo(IPEndPoint localEndpoint, IPEndPoint remoteEndpoint)
            : base("TcpLink")
        {
            LocalEndpoint = localEndpoint;
            RemoteEndpoint = remoteEndpoint;
        }

        public override int ConnectLink(uint connectTimeout, XnpClientApi.XnpEventCallback eventCallback, XnpClientApi.XnpConnectCallback connectCallback, ref uint linkHandle, ref uint clientAddress, uint pingTimeout)
        {
            // The invariant culture keeps the port as plain digits, such as "5555", whatever the
            // thread culture is.
            return XnpClientApi.CallXnpConnectLink(RemoteEndpoint.Address.ToString(), RemoteEndpoint.Port.ToString(CultureInfo.InvariantCulture), connectTimeout, eventCallback, connectCallback, ref linkHandle, ref clientAddress, pingTimeout);
        }

        public override int CreateLink(XnpClientApi.XnpEventCallback eventCallback, XnpClientApi.XnpConnectCallback connectCallback, ref uint linkHandle, uint pingTimeout)
        {
            return XnpClientApi.CallXnpCreateLinkTcp(RemoteEndpoint.Address.ToString(), RemoteEndpoint.Port.ToString(CultureInfo.InvariantCulture), eventCallback, connectCallback, ref linkHandle, pingTimeout);
        }

        public override int SwitchTo(uint linkHandle, uint connectTimeout, uint pingTimeout)
        {
            return XnpClientApi.SwitchLinkToTcp(linkHandle, RemoteEndpoint.Address.ToString(), RemoteEndpoint.Port.ToString(CultureInfo.InvariantCulture), connectTimeout, pingTimeout);
        }
    }
}
