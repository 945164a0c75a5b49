// Stand-in for the maker's communication library (Brimeto.Csi.IO, Brimeto.Csi.IO.Win32): finding and joining the
// Wi-Fi networks of instruments. The Windows WLAN service it uses is not here, so no network is ever found.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading.Tasks;

namespace Brimeto.Csi.IO
{
    public enum LinkType
    {
        Wifi,
    }

    public enum ConnectionState
    {
        Disconnected,
        Connecting,
        Connected,
    }

    /// <summary>Whether the computer is joined to a device, and under which address the device answers.</summary>
    public interface IConnectionStatus
    {
        ConnectionState ConnectionState { get; }

        IPAddress IPAddress { get; }
    }

    /// <summary>A device the computer can link to.</summary>
    public interface IDevice
    {
        IConnectionStatus ConnectionStatus { get; }

        /// <summary>Joins the device; the function gives the password when it is needed.</summary>
        Task ConnectAsync(Func<string> password);

        Task<bool> DisconnectAsync();
    }

    /// <summary>The Wi-Fi network of a device.</summary>
    public interface IWifiDevice : IDevice
    {
        string SSID { get; }
    }

    /// <summary>Finds the devices of one kind of link.</summary>
    public interface IDeviceProvider
    {
        LinkType LinkType { get; }

        Task<IEnumerable<IDevice>> DiscoverAsync();
    }

    public interface IDeviceManager
    {
        IDeviceProvider GetDeviceProvider<T>(LinkType linkType) where T : IDevice;
    }
}

namespace Brimeto.Csi.IO.Win32
{
    public class DeviceManager : IDeviceManager
    {
        public IDeviceProvider GetDeviceProvider<T>(LinkType linkType) where T : IDevice
        {
            if (linkType != LinkType.Wifi || !typeof(T).IsAssignableFrom(typeof(IWifiDevice)))
                throw new NotSupportedException($"No device provider for {typeof(T).Name} over {linkType}.");
            return new WlanDeviceProvider();
        }

        /// <summary>Lists the Wi-Fi networks the WLAN service sees; the service is not here, so it finds none.</summary>
        private sealed class WlanDeviceProvider : IDeviceProvider
        {
            public LinkType LinkType => LinkType.Wifi;

            public Task<IEnumerable<IDevice>> DiscoverAsync()
            {
                return Task.FromResult(Enumerable.Empty<IDevice>());
            }
        }
    }
}
