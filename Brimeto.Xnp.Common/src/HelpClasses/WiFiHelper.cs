/*
 * Repeatedly looks for a wireless network with the given SSID and tries to connect to it until a
 * connection succeeds or the timeout passes. Each pass finds an interface that sees the SSID,
 * scans that interface's networks, and attempts a connection using the hex value of a default key.
 * The secure and ad hoc modes are chosen from the authentication algorithm and BSS type the
 * network reports.
 */
namespace Brimeto.Xnp.Common.HelpClasses
{
    using System.Diagnostics;
    using Brimeto.Core.WirelessNetworking;
    using Brimeto.HelpClasses.NativeWifi;
    using Brimeto.HelpClasses.NativeWifi.Wlan;
    using Brimeto.Shared.TestHelpers;

    public class WiFiHelper : WiFiHelperBase
    {
        public static bool FindSsidAndConnect(string ssid, int timeoutMs)
        {
            using (WlanClient client = new WlanClient())
            {
                DefaultWlanKey key = new DefaultWlanKey();

                bool connectedOk = false;

                Stopwatch stopWatch = new Stopwatch();
                stopWatch.Start();

                // The do-while makes at least one attempt even with a timeout of 0 or less. There
                // is no pause between passes, so it retries as fast as the lookups and scans
                // return.
                do
                {
                    WlanClient.WlanInterface wlanInterface = FindInterfaceForWlanSsid(client, ssid);
                    if (wlanInterface != null)
                    {
                        WlanAvailableNetwork[] wlanAvailableNetworks = GetAllAvailableNetworks(wlanInterface);
                        foreach (WlanAvailableNetwork network in wlanAvailableNetworks)
                        {
                            string currentSsid = GetStringForSsid(network.dot11Ssid);

                            // Networks reporting zero signal quality are skipped. If several scan
                            // entries share the SSID, connectedOk holds the result of the last
                            // attempt in the list.
                            if ((currentSsid == ssid) && (network.wlanSignalQuality != 0))
                            {
                                string errorMessage;
                                // Only WPA and RSNA-PSK count as secure; every other algorithm
                                // connects as not secure.
                                bool isSecure = (network.dot11DefaultAuthAlgorithm == Dot11AuthAlgorithm.Wpa) || (network.dot11DefaultAuthAlgorithm == Dot11AuthAlgorithm.RsnaPsk);
                                bool isAdhoc = network.dot11BssType == Dot11BssType.Independent;

                                connectedOk = ConnectToNetwork(wlanInterface, ssid, (string)key.HexNibbleValue, out errorMessage, false, isSecure, isAdhoc);
                            }
                        }
                    }
                }
                while ((stopWatch.ElapsedMilliseconds < timeoutMs) && !connectedOk);

                stopWatch.Stop();

                return connectedOk;
            }
        }
    }
}
