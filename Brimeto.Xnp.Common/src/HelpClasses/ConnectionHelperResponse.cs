/*
 * Holds the result of a connection attempt: whether it connected, a message, the client and the
 * device handler. All are set once in the constructor and exposed only through getters.
 */
using Brimeto.Xnp.Wrapper;

namespace Brimeto.Xnp.Common.HelpClasses
{
    public class ConnectionHelperResponse
    {
        private bool connected;
        private string message;
        private IXnpClientBase xnpClient;
        private IXnpDeviceHandler deviceHandler;

        /// <summary>
        /// Arguments are stored as given, without null checks.
        /// </summary>
        public ConnectionHelperResponse(IXnpClientBase xnpClient, string message, bool connected, IXnpDeviceHandler deviceHandler)
        {
            this.connected = connected;
            this.message = message;
            this.xnpClient = xnpClient;
            this.deviceHandler = deviceHandler;
        }

        public bool isConnected()
        {
            return this.connected;
        }

        public string GetMessage()
        {
            return this.message;
        }

        public IXnpClientBase getXnpClient()
        {
            return this.xnpClient;
        }

        public IXnpDeviceHandler getDeviceHandler()
        {
            return this.deviceHandler;
        }
    }
}
