/*
 * Holds process-wide default XNP connection settings: a local loopback endpoint on port 0, which
 * lets the system pick a free port, a remote loopback endpoint on port 5555, and a session timeout
 * in seconds.
 */
namespace Brimeto.Xnp.Wrapper
{
    using System;
    using System.Net;

    /// <summary>
    /// XnpConnection class.
    /// </summary>
    public static class XnpConnection
    {
        #region Fields 

        [Obsolete("Use values from Brimeto.Xnp.Wrapper.XnpTcpLinkInfo instead")]
        public const int DefaultLocalPortNumber = 0;

        [Obsolete("Use values from Brimeto.Xnp.Wrapper.XnpTcpLinkInfo instead")]
        public const int DefaultRemotePortNumber = 5555;

        [Obsolete("Use values from Brimeto.Xnp.Wrapper.XnpTcpLinkInfo instead")]
        public static IPEndPoint DefaultLocalIPEndpoint = new IPEndPoint(IPAddress.Loopback, 0);

        [Obsolete("Use values from Brimeto.Xnp.Wrapper.XnpTcpLinkInfo instead")]
        public static IPEndPoint DefaultRemoteIPEndpoint = new IPEndPoint(IPAddress.Loopback, DefaultRemotePortNumber);

        /// <summary>
        /// Not const, so it can be changed at run time for the whole process.
        /// </summary>
        public static uint DefaultSessionTimeoutSec = 30; // Seconds

        #endregion Fields 
    }
}
