/*
 * Abstract base for link descriptions. Each subclass supplies a link type name through the
 * protected constructor and implements the three operations that open or retarget a link through
 * XnpClientApi, returning the int result of that call. TimeoutOffset is set by subclasses and
 * stays 0 if they leave it alone.
 */
using Brimeto.Xnp.XnpClient.Interop;

namespace Brimeto.Xnp.Wrapper
{
    public abstract class XnpLinkInfo
    {
        public string LinkType
        {
            get;
            private set;
        }

        public ushort TimeoutOffset
        {
            get;
            protected set;
        }

        /// <summary>
        /// Private, so every subclass must pass a LinkType through the protected constructor.
        /// </summary>
        private XnpLinkInfo()
        {
        }

        protected XnpLinkInfo(string linkType)
        {
            LinkType = linkType;
        }

        public abstract int ConnectLink(uint connectTimeout, XnpClientApi.XnpEventCallback eventCallback, XnpClientApi.XnpConnectCallback connectCallback, ref uint linkHandle, ref uint clientAddress, uint pingTimeout);
        public abstract int CreateLink(XnpClientApi.XnpEventCallback eventCallback, XnpClientApi.XnpConnectCallback connectCallback, ref uint linkHandle, uint pingTimeout);
        public abstract int SwitchTo(uint linkHandle, uint connectTimeout, uint pingTimeout);
        public abstract string Description { get; }
        public abstract uint ConnectionTimeoutMs { get; }
    }
}
