/*
 * Adds device management to the base client. Handlers are looked up by device type and serial
 * number, devices are added or removed with or without a serial number, and supervisor
 * subscriptions are added or removed.
 */
using Brimeto.Core.Supervisor;

namespace Brimeto.Xnp.Wrapper
{
    /// <summary>
    /// Interface providing the functionality for a user of the wrapper library
    /// </summary>
    public interface IXnpClientUser : IXnpClientBase
    {
        IXnpDeviceHandler GetDeviceHandler(byte deviceType, uint serialNumber);

        IRequestInfo AddDevice(byte deviceType);

        IRequestInfo AddDevice(byte deviceType, uint serialNumber);

        /// <summary>
        /// The out overloads return a handler for the added device, of the same type that
        /// GetDeviceHandler returns.
        /// </summary>
        IRequestInfo AddDevice(byte deviceType, out IXnpDeviceHandler deviceHandler);

        IRequestInfo AddDevice(byte deviceType, uint serialNumber, out IXnpDeviceHandler deviceHandler);

        IRequestInfo RemoveDevice(byte deviceType);

        IRequestInfo RemoveDevice(byte deviceType, uint serialNumber);

        IRequestInfo AddSubscriptions(SubscriptionFlag subscriptions);

        IRequestInfo RemoveSubscriptions(SubscriptionFlag subscriptions);
    }
}
