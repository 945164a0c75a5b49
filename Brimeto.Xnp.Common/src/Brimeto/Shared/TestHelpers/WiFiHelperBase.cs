/*
 * Drives Windows Native Wifi through WlanClient and WlanInterface to scan for, find, connect to
 * and disconnect from wireless networks during tests, and to ping a device once connected. A
 * private ScanHelper does the scanning: it subscribes to each interface's notifications and blocks
 * until every scanned interface has reported scan complete or a timeout passes.
 * FindInterfaceForWlanSsid repeats that scan and then searches each interface's available-network
 * list by decoded SSID. Connecting builds a profile with ProfileFactory, stores it on the
 * interface, connects, then polls the connection state; disconnecting and profile deletion reuse
 * the same SSID search. Most methods open their own WlanClient in a using block and report
 * problems both through an errMsg out string and on the console.
 */
using System;
using System.Collections.Concurrent;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Text;
using System.Threading;

using Brimeto.HelpClasses.NativeWifi;
using static Brimeto.HelpClasses.NativeWifi.Wlan;
using static Brimeto.HelpClasses.NativeWifi.WlanClient;

namespace Brimeto.Shared.TestHelpers {
    /// <summary>
    /// Helper methods for scanning, connecting to and disconnecting from WiFi networks in tests.
    /// </summary>
    public class WiFiHelperBase
    {
        /// <summary>
        /// Default wait in milliseconds for all scan-complete notifications, used by the overload
        /// that takes no timeout.
        /// </summary>
        public const int DefaultScanTimeoutMs = 20000;

        /// <summary>
        /// Combines the flags so the list also includes all ad-hoc profiles and all manual hidden
        /// profiles.
        /// </summary>
        public static WlanAvailableNetwork[] GetAllAvailableNetworks(WlanInterface wlanIface)
        {
            var options = Wlan.WlanGetAvailableNetworkFlags.IncludeAllAdhocProfiles |
                          Wlan.WlanGetAvailableNetworkFlags.IncludeAllManualHiddenProfiles;
            return wlanIface.GetAvailableNetworkList(options);
        }

        /// <summary>
        /// Get a string representation of the dot11 SSID
        /// </summary>
        /// <param name="dot11Ssid"></param>
        /// <returns></returns>
        public static string GetStringForSsid(Wlan.Dot11Ssid dot11Ssid)
        {
            // Returns placeholder text instead of null for a missing or zero-length SSID.
            // Otherwise only the first SsidLength bytes are decoded as ASCII.
            if (dot11Ssid.Ssid == null) {
                return "SSID is <NULL>";
            }
            if (dot11Ssid.SsidLength == 0) {
                return "SSID is <empty>";
            }
            return Encoding.ASCII.GetString(dot11Ssid.Ssid, 0, (int)dot11Ssid.SsidLength);
        }


        /// <summary>
        /// Performe a scan on all WiFi interfaces. 
        /// </summary>
        /// <param name="errMsg"></param>
        /// <returns> True if the event is signaled within the time provided</returns>
        public static bool ScanWlanInterfaces(out string errMsg)
        {
            return ScanWlanInterfaces(out errMsg, DefaultScanTimeoutMs);
        }

        public static bool ScanWlanInterfaces(out string errMsg, int scancompleteEventTimeout)
        {
            errMsg = string.Empty;
            // A new ScanHelper is created on every call, so its reset event and counters start
            // fresh for each scan.
            var scanHelper = new ScanHelper();
            return scanHelper.ScanWlanInterfaces(out errMsg, scancompleteEventTimeout);
        }

        /// <summary>
        /// Converts a frequency to the corresponding wifi channel 
        /// </summary>
        /// <param name="freqKhz"> frequency in khz</param>
        /// <returns> the corresponding wifi channe, 0 if not supported</returns>
        protected static uint FreqToChan(uint freqKhz)
        {
            // convert from khz to mhz
            uint freqMhz = freqKhz / 1000;

            // Integer division drops any part below one megahertz, so 2437000 kHz becomes 2437
            // MHz, which maps to channel 6. Only the 2.4 GHz channels 1 to 14 are listed; any
            // other frequency returns 0.
            switch (freqMhz) {
                //https://en.wikipedia.org/wiki/List_of_WLAN_channels#5_GHz_(802.11a/h/j/n/ac)
                case 2412:
                    return 1;
                case 2417:
                    return 2;
                case 2422:
                    return 3;
                case 2427:
                    return 4;
                case 2432:
                    return 5;
                case 2437:
                    return 6;
                case 2442:
                    return 7;
                case 2447:
                    return 8;
                case 2452:
                    return 9;
                case 2457:
                    return 10;
                case 2462:
                    return 11;
                case 2467:
                    return 12;
                case 2472:
                    return 13;
                case 2484:
                    return 14;
            }

            // Channels in 5Ghz band not handled at the moment
            return 0; // unknown
        }

        /// <summary>
        /// Builds a description of auth/cipher, SSID and signal quality. With BSS entries it
        /// appends each entry's centre frequency and channel, or ? when FreqToChan returns 0, and
        /// ends with a newline. Without BSS entries it ends at the closing parenthesis with no
        /// newline. Callers pair Console.Write with the first form and Console.WriteLine with the
        /// second, so each ends in exactly one line break.
        /// </summary>
        private static string PrintSsidInfo (WlanAvailableNetwork network, WlanBssEntry[] bssEntry = null)
        {
            var sb = new StringBuilder();

            sb.Append(string.Format(
                        "{0}/{1} network with SSID {2} (quality {3}{4}",
                        network.dot11DefaultAuthAlgorithm,
                        network.dot11DefaultCipherAlgorithm,
                        GetStringForSsid(network.dot11Ssid),  // <-- Convert SSID into a string
                        network.wlanSignalQuality,
                        (bssEntry == null) ? ")" : "; "   // Check if there is BSS info to print
                                )
                        );

            if (bssEntry != null)
            {
                foreach (WlanBssEntry entry in bssEntry)
                {
                    uint chan = FreqToChan(entry.chCenterFrequency);
                    sb.Append(String.Format(" {0} Hz, channel {1}", entry.chCenterFrequency, (chan > 0) ? chan.ToString() : "?"));
                }
                sb.AppendLine(")");
            }

            return sb.ToString();

        }


        /// <summary>
        /// Scans and searches up to three rounds on the caller's client. It returns the first
        /// interface whose available list holds a network with exactly this SSID and non-zero
        /// signal quality, and returns null after three rounds without a match. The client is not
        /// disposed here.
        /// </summary>
        public static WlanInterface FindInterfaceForWlanSsid (WlanClient client, string instrumentSsid)
        {
            // wifi is known to be flaky. Scan 3 times total if we don't see the network
            int tries = 0;
            do {
                tries++;
                string errMsg;   // "" if ok.
                Console.WriteLine( "Scanning networks." );
                ScanWlanInterfaces(out errMsg);
                // A failed scan is logged and DumpProfile is run, but the network lists are still
                // searched in this round.
                if (errMsg != string.Empty) {
                    Console.WriteLine("Failed scanning networks, error: " + errMsg);
                    DumpProfile(instrumentSsid);
                }
                foreach (WlanInterface wlanIface in client.Interfaces) {
                    WlanAvailableNetwork[] availableNetworkList = GetAllAvailableNetworks(wlanIface);

                    foreach (WlanAvailableNetwork network in availableNetworkList) {
                        if (GetStringForSsid(network.dot11Ssid) == instrumentSsid && network.wlanSignalQuality != 0) {
                            // The BSS list is fetched only to log the matched network's
                            // frequencies and channels. The third argument is true whenever the
                            // network's default cipher is anything but None.
                            Wlan.WlanBssEntry[] entry = wlanIface.GetNetworkBssList(network.dot11Ssid, network.dot11BssType, 
                                network.dot11DefaultCipherAlgorithm != Wlan.Dot11CipherAlgorithm.None);
                            Console.Write("Matched " + PrintSsidInfo(network, entry));
                            return wlanIface;
                        } else {
                            Console.WriteLine("Found " + PrintSsidInfo(network));
                        }
                    }
                }
            } while (tries < 3);
            return null;
        }

        /// <summary>
        /// Connect to the network with the specified SSID and whether to use WPA or not
        /// in spite of the function name, this also can connect to infrastructure networks
        /// </summary>
        /// <param name="ssid"></param>
        /// <param name="passwd"></param>
        /// <param name="errMsg"></param>
        /// <param name="wpa"></param>
        /// <returns></returns>
        public static bool ConnectToAdhocNetwork(string ssid, string passwd, out string errMsg, bool wpa)
        {
            // Tries each interface in turn and stops at the first on which ConnectToNetwork
            // succeeds. Because every attempt overwrites errMsg, a total failure reports the
            // message from the last interface tried. The profile is always generated as ad hoc,
            // and wpa chooses between WPA2-PSK with AES and open WEP.
            bool ret = false;
            errMsg = string.Empty;
            using (WlanClient client = new WlanClient()) {
                try {
                    foreach (WlanInterface wlanIface in client.Interfaces) {
                        if (ConnectToNetwork(wlanIface, ssid, passwd, out errMsg, hidden: false, wpa: wpa, adhoc: true)) {
                            ret = true;
                            break;
                        }
                    }
                } catch (Win32Exception e) {
                    // The two native codes tested here get a fixed message saying the interface is
                    // still disconnected. Any other Win32 error is appended to whatever errMsg
                    // already holds.
                    uint err = (uint)e.NativeErrorCode;
                    // interface still disconnected
                    if (err == 0x139F || err == 0x80004005) {
                        errMsg = "Failed to connect to network, interface still disconnected...";
                        ret = false;
                    } else {
                        Console.WriteLine("Caught exception while trying to connect to wlan: \n\t{0}", e.Message);
                        errMsg += e.Message;
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// Connect to the network with the specified SSID. 
        /// </summary>
        /// <param name="wlanInterface"></param>
        /// <param name="ssid"></param>
        /// <param name="passwd"></param>
        /// <param name="errMsg"></param>
        /// <param name="hidden"></param>
        /// <param name="wpa"></param>
        /// <param name="adhoc"></param>
        /// <returns></returns>
        public static bool ConnectToNetwork (WlanInterface wlanInterface, string ssid, string passwd, out string errMsg, 
            bool hidden, bool wpa, bool adhoc)
        {
            // errMsg is rewritten as the search goes, so a false return tells how far it got: no
            // networks listed, networks listed but none matched, or a match whose connect or wait
            // then failed.
            errMsg = "No networks found";
            // wpa selects CCMP with RSNA-PSK, which ProfileFactory writes as AES and WPA2PSK;
            // otherwise WEP with open authentication is used. An empty password overrides the
            // cipher to None. So wpa false with password "" yields an open profile with no key,
            // and wpa true with "" yields WPA2PSK with encryption none.
            Dot11CipherAlgorithm cipher = wpa ? Dot11CipherAlgorithm.Ccmp : Dot11CipherAlgorithm.Wep;
            Dot11AuthAlgorithm auth = wpa ? Dot11AuthAlgorithm.RsnaPsk : Dot11AuthAlgorithm.Ieee80211Open;
            if (passwd.Length == 0) {
                cipher = Dot11CipherAlgorithm.None;
            }

            foreach (WlanAvailableNetwork network in GetAllAvailableNetworks(wlanInterface)) {
                errMsg = "Interface found but no SSID match";
                var networkSsid = GetStringForSsid(network.dot11Ssid);
                
                // && binds tighter than ||, so when hidden is true the first listed network counts
                // as the match whatever its SSID. The profile and the connect call still use the
                // ssid argument.
                if (networkSsid != null && networkSsid.Equals(ssid) || hidden) {
                    errMsg = "Interface found and matched SSID";
                    string profile = ProfileFactory.GenerateProfile(ssid, passwd, cipher, auth, adhoc, hidden: hidden);
                    // The stored profile's name is the ssid, which is the same name later passed
                    // to ConnectSynchronously and to DeleteProfile.
                    wlanInterface.SetProfile(Wlan.WlanProfileFlags.AllUser, profile, true);

                    var success = wlanInterface.ConnectSynchronously(Wlan.WlanConnectionMode.Profile, Wlan.Dot11BssType.Any, ssid, 60000, hidden);

                    // A false result from the connect call ends the attempt at once, without
                    // looking at further networks.
                    if (!success) {
                        errMsg = "ConnectSynchronously reported false.";
                        return false;
                    }

                    // poll until connected, eg wait for a good IP
                    Stopwatch sw = new Stopwatch();
                    // The stopwatch bounds the whole wait to about 15 seconds, checked every 500
                    // ms. Reading CurrentConnection can throw Win32Exception, so the inner poll
                    // sits inside a try, and the outer loop restarts it after a tolerated error.
                    sw.Start();
                    bool timedOut = false;
                    while (!timedOut) {
                        try {
                            while (success && wlanInterface.CurrentConnection.isState != WlanInterfaceState.Connected) {
                                // On timeout the interface is disconnected and the profile just
                                // stored is deleted. Each step has its own try, so a failure in
                                // one still lets the other run; their errors are appended to
                                // errMsg and false is returned.
                                if (sw.ElapsedMilliseconds > 15000) {
                                    errMsg = "Timeout waiting for connection state connected. Current state:" + wlanInterface.CurrentConnection.isState;
                                    Console.WriteLine(errMsg);
                                    Console.WriteLine("Disconnecting and deleting profile");
                                    try {
                                        wlanInterface.Disconnect();
                                    } catch (Exception e) {
                                        errMsg += "Failed to Disconnect: " + e.Message;
                                    }
                                    try {
                                        wlanInterface.DeleteProfile(ssid);
                                    } catch (Exception e) {
                                        errMsg += "Failed to Delete Profile: " + e.Message;
                                    }
                                    success = false;
                                    break;
                                }
                                Thread.Sleep(500);
                            }
                            // Reached when the inner loop exits, either by seeing Connected or
                            // through the timeout break. In both cases the outer loop ends and
                            // success holds the result.
                            timedOut = true;

                        } catch (Win32Exception we) {
                            uint err = (uint)we.NativeErrorCode;
                            // This is caused by the Windows NativeWifi API wlanInterface.CurrentConnection.isState, seems to happen 
                            // when attempting a switch between adhoc and infrastructure mode without a disconnection in between
                            if (err == 0x139F || err == 0x80004005) {
                                // For the two tolerated codes the loop keeps waiting in 500 ms
                                // steps until the same 15 second limit, then gives up with false.
                                // Any other Win32 error ends the wait at once with false.
                                Console.WriteLine(String.Format("[{0}ms] Interface {1} still disconnected. Waiting", sw.ElapsedMilliseconds, wlanInterface.InterfaceDescription));
                                if (sw.ElapsedMilliseconds > 15000) {
                                    // strange! still see disconnected, quit this loop
                                    success = false;
                                    timedOut = true;
                                }
                                Thread.Sleep(500);
                            } else {
                                Console.WriteLine(String.Format("Got a Win32Exception... {0}", we));
                                success = false;
                                timedOut = true;
                            }
                        }
                    }

                    return success;
                }
            }
            // Reached when no listed network matched; errMsg says whether any network was listed
            // at all.
            return false;
        }


        /// <summary>
        /// Disconnect from the network with the specified SSID. 
        /// </summary>
        /// <param name="ssid"></param>
        /// <param name="errMsg"></param>
        /// <returns></returns>
        public static bool DisconnectFromNetwork(string ssid, out string errMsg)
        {
            // Finds the first interface whose available list contains the SSID, then disconnects
            // it and deletes the profile named by the SSID. The result is true only when
            // Disconnect succeeded; a DeleteProfile failure is reported in errMsg but does not
            // change the result.
            errMsg = String.Empty;
            bool disconnected = false;

            using (WlanClient client = new WlanClient())
            {
                try
                {
                    foreach (WlanInterface wlanInterface in client.Interfaces)
                    {
                        foreach (WlanAvailableNetwork network in GetAllAvailableNetworks(wlanInterface))
                        {
                            var networkSsid = GetStringForSsid(network.dot11Ssid);
                            if (networkSsid != null && networkSsid.Equals(ssid))
                            {
                                disconnected = true;
                                // disconnect and delete profile
                                try
                                {
                                    wlanInterface.Disconnect();
                                }
                                catch (Exception e)
                                {
                                    disconnected = false;
                                    errMsg += "Failed to Disconnect: " + e.Message;
                                }
                                try
                                {
                                    wlanInterface.DeleteProfile(ssid);
                                    // Either outcome of DeleteProfile leaves this interface's
                                    // network list. The outer loop then stops only if Disconnect
                                    // succeeded; otherwise the next interface is tried.
                                    break; // profile deleted, break out of the loop.
                                }
                                catch (Exception e)
                                {
                                    errMsg += "Failed to Delete Profile: " + e.Message;
                                    break;
                                }
                            }
                        }
                        if (disconnected)
                            break;
                    }
                }
                catch (Exception e)
                {
                    // Any exception while listing interfaces or networks makes the whole call
                    // return false, with the message appended.
                    Console.WriteLine("Caught exception while trying to connect to wlan: \n\t{0}", e.Message);
                    errMsg += e.Message;
                    return false;
                }
            }

            return disconnected;
        }


        /// <summary>
        /// Holds the state for one scan round: the reset event the notification handler sets, the
        /// count of scan-complete notifications received, and how many are expected. The static
        /// ScanWlanInterfaces creates a new instance for each call, so the received count starts at
        /// zero.
        /// </summary>
        private class ScanHelper
        {
            private readonly ManualResetEvent _scanReady = new ManualResetEvent(false);
            private int _interfaceEventCounter = 0;
            private int _numberOfExpectedInterfacesEvents = 0;

            public bool ScanWlanInterfaces(out string errMsg, int scancompleteTimeout)
            {
                errMsg = string.Empty;

                using (WlanClient client = new WlanClient())
                {
                    _scanReady.Reset();
                    // One scan-complete notification is expected per interface. With no interfaces
                    // there is nothing to wait for, so the call fails at once.
                    _numberOfExpectedInterfacesEvents = client.Interfaces.Length;

                    if (_numberOfExpectedInterfacesEvents == 0)
                    {
                        errMsg = "No interfaces found to scan at.";
                        return false; // no interfaces found
                    }
                    // Every handler is attached before any scan starts, so a notification from a
                    // fast interface cannot arrive before the handler is in place.
                    foreach (WlanInterface wlanInterface in client.Interfaces)
                    {
                        // Subscribe to scan result event
                        wlanInterface.WlanNotification += wlanInterface_WlanNotification;
                    }

                    Stopwatch sw = new Stopwatch();

                    foreach (WlanInterface wlanInterface in client.Interfaces)
                    {
                        try {
                            // Scan available networks. Does not actually dump available wlan's here.
                            Console.WriteLine("Scanning interface " + wlanInterface.NetworkInterface.Name);
                            // Start on a running Stopwatch has no effect, so the elapsed time
                            // logged later is measured from the first interface's scan request.
                            sw.Start();
                            wlanInterface.Scan();
                        }
                        catch (Exception e) {
                            errMsg = "Got exception when performing WlanScan: " + e.Message;
                            Console.WriteLine("Error {0}", errMsg);
                            // An interface whose scan request throws is taken out of the expected
                            // count so it is not waited for. errMsg keeps only the latest such
                            // failure.
                            _numberOfExpectedInterfacesEvents -= 1;
                        }
                    }

                    // When every scan request failed there is nothing to wait for, so the method
                    // logs the elapsed time as a build statistic line and returns false.
                    if (_numberOfExpectedInterfacesEvents <= 0) {
                        Console.WriteLine("##teamcity[buildStatisticValue key='TimeUntilAllScanCompleteEvent' value='{0}']", sw.ElapsedMilliseconds);
                        return false;
                    }

                    // Wait for ScanComplete event
                    Console.WriteLine("Waiting for {0} WiFi 'scan complete' events",_numberOfExpectedInterfacesEvents);
                    // Blocks until the handler has counted enough notifications or the timeout
                    // passes. For example, with two interfaces and one failed Scan, a single
                    // ScanComplete notification sets the event.
                    if (_scanReady.WaitOne(scancompleteTimeout)) {
                        Console.WriteLine("##teamcity[buildStatisticValue key='TimeUntilAllScanCompleteEvent' value='{0}']", sw.ElapsedMilliseconds);
                        return true;
                    }

                    errMsg = String.Format("Timed out waiting for {0} 'scan complete' events for {1} ms", 
                        _numberOfExpectedInterfacesEvents, scancompleteTimeout);
                    Console.WriteLine(errMsg);
                    Console.WriteLine("##teamcity[buildStatisticValue key='TimeUntilAllScanCompleteEvent' value='{0}']", sw.ElapsedMilliseconds);
                    return false; // not ready yet
                }
            }

            /// <summary>
            /// Runs for each notification from any subscribed interface and ignores other sources
            /// and other Acm codes. Completions from all interfaces go into one shared counter, so
            /// the event is set once the total reaches the expected count.
            /// </summary>
            private void wlanInterface_WlanNotification(WlanNotificationData notifyData)
            {
                // We need to wait for the event ScanComplete or "wlan_notification_acm_scan_complete" from the notification source
                // WlanNotificationSource.Acm
                if (notifyData.notificationSource != WlanNotificationSource.Acm)
                {
                    return;
                }
                Console.WriteLine("Got event {0}.", notifyData.NotificationCode);

                var code = (WlanNotificationCodeAcm)notifyData.NotificationCode;
                if (code != WlanNotificationCodeAcm.ScanComplete)
                {
                    return; // not intrested
                }
                _interfaceEventCounter++;
                
                if (_interfaceEventCounter >= _numberOfExpectedInterfacesEvents)
                {
                    // All Interfaces responded
                    _scanReady.Set();
                }
            }
        }
        /// <summary>
        /// Print information about the interface that sees the network with the specified SSID. 
        /// </summary>
        /// <param name="ssid"></param>
        public static void DumpProfile(string ssid)
        {
            using (WlanClient client = new WlanClient()) {
                try {
                    Console.WriteLine("Dump WiFi Profile:");
                    // Prints properties of the first interface whose available list contains the
                    // SSID. Only the header is printed when no interface lists it. Exceptions
                    // thrown during the search are logged and not rethrown.
                    WlanInterface wlanInterfaceTmp = null;
                    foreach (WlanInterface wlanInterface in client.Interfaces) {
                        var networkList = GetAllAvailableNetworks(wlanInterface);
                        foreach (WlanAvailableNetwork network in networkList) {
                            var networkSsid = GetStringForSsid(network.dot11Ssid);
                            if (networkSsid != null && networkSsid.Equals(ssid)) {
                                wlanInterfaceTmp = wlanInterface;    
                                break;
                            }
                        }
                        if (wlanInterfaceTmp != null) {
                            Console.WriteLine("Autoconf: {0}",wlanInterfaceTmp.Autoconf ? "true" : "false");
                            Console.WriteLine("BSS Type {0}", wlanInterfaceTmp.BssType);
                            Console.WriteLine("Interface State {0}", wlanInterfaceTmp.InterfaceState);
                            Console.WriteLine("Channel {0}", wlanInterfaceTmp.Channel);
                            Console.WriteLine("RSSI {0}", wlanInterfaceTmp.Rssi);
                            Console.WriteLine("Current Operation Mode {0}", wlanInterfaceTmp.CurrentOperationMode);
                            Console.WriteLine("Interface Description {0}", wlanInterfaceTmp.InterfaceDescription);
                            break;
                        }
                    }
                   
                } catch (Exception e) {
                    Console.WriteLine("Caught exception while trying to find network: \n\t{0}", e.Message);
                }
            }
        }       

        /// <summary>
        /// Verify that the wifi adpter can reach a certain state and has access to a certain network
        /// </summary>
        /// <param name="ssid"></param>
        /// <param name="client"></param>
        /// <param name="state"></param>
        /// <returns></returns>
        protected static bool VerifyWifiStateAndSecurityAttributes(string ssid, WlanClient client, WlanInterfaceState state, Dot11AuthAlgorithm auth, Dot11CipherAlgorithm cipher)
        {
            // Polls for the interface that sees the SSID to reach the wanted state. time is a pass
            // counter advanced by 500 per pass rather than a clock, so there are at most ten
            // passes, and each pass calls FindInterfaceForWlanSsid, which may scan up to three
            // times.
            var reachedState = false;
            var time = 0; // will timeout after 5 seconds
            WlanInterfaceState actualState = WlanInterfaceState.NotReady;
            while (!reachedState && time < 5000)
            {
                try
                {
                    var wlanInterface = FindInterfaceForWlanSsid(client, ssid);

                    // Not finding the SSID at all counts as having reached Disconnected.
                    if (wlanInterface == null && state == WlanInterfaceState.Disconnected)
                    {
                        Console.WriteLine("[{0}ms] Reached state {1}, wlanIface was null", time, WlanInterfaceState.Disconnected);
                        return true;
                    }

                    if (wlanInterface != null)
                    {
                        actualState = wlanInterface.CurrentConnection.isState;

                        Dot11AuthAlgorithm authAlgorithm =
                            wlanInterface.CurrentConnection.wlanSecurityAttributes.dot11AuthAlgorithm;
                        Dot11CipherAlgorithm cipherAlgorithm = 
                            wlanInterface.CurrentConnection.wlanSecurityAttributes.dot11CipherAlgorithm;
                        Console.WriteLine("Connection security attributes: {0}/{1}", authAlgorithm, cipherAlgorithm);
                        // Security attributes are compared only when the target is Connected. A
                        // mismatch with the expected auth and cipher fails at once, even before
                        // that state is reached.
                        if (state == WlanInterfaceState.Connected) {
                            if (auth != authAlgorithm || cipher != cipherAlgorithm) {
                                Console.WriteLine("Wrong security attributes, expected {0}/{1}", auth, cipher);
                                return false;
                            }
                        }

                        reachedState = (actualState == state);
                        if (reachedState)
                        {
                            Console.WriteLine("[{0}ms] Reached state {1}", time, state);
                            break;
                        }
                    }
                    Console.WriteLine("[{0}ms] Reached state {1} need {2}", time, actualState, state);
                    time += 500;
                }
                catch (Win32Exception we)
                {
                    uint err = (uint)we.NativeErrorCode;
                    // This is caused by the Windows NativeWifi API wlanInterface.CurrentConnection.isState, seems to happen 
                    // when attempting a switch between adhoc and infrastructure mode without a disconnection in between
                    if (err == 0x139F || err == 0x80004005)
                    {
                        // For the two tolerated codes, a Disconnected target counts as reached
                        // immediately. For Connected or any other target the pass counter advances
                        // and polling continues. Other Win32 errors are only logged.
                        switch (state)
                        {
                            case WlanInterfaceState.Connected:
                                // Still disconnected. Continue loop
                                Console.WriteLine("[{0}ms] Still Disconected. Waiting...", time);                                
                                break;
                            case WlanInterfaceState.Disconnected:
                                Console.WriteLine("[{0}ms] Reached Disconected state!", time);
                                return true;
                            default:
                                Console.WriteLine("[{0}ms] Adapter is disconnected. Waiting for unkown state...", time);
                                break;
                        }
                    }
                    else
                    {
                        Console.WriteLine("[{0}ms] Got error {1}", time, we);
                    }
                    time += 500;
                }
            }

            Console.WriteLine("[{0}ms] Reached state? {1} Wanted {2} Was {3}", time, reachedState, state, actualState);
            return reachedState;
        }

        public static double PingInstrument(IPAddress addrs, int maxPingTries=15)
        {
            // Sends up to maxPingTries echo requests with a fixed ASCII payload and a 500 ms
            // timeout each, and returns the fraction answered with Success; for example, 12 of 15
            // gives 0.8. An exception counts as a failed attempt. If maxPingTries is zero or
            // negative no ping is sent, and 0 divided by 0 makes the result NaN.
            var i = 0;
            var replies = 0;
            Ping sender = new Ping();
            byte[] buffer = Encoding.ASCII.GetBytes("aaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaa");
            const int timeout = 500;

            while (maxPingTries-- > 0)
            {
                Console.Write(String.Format("[{0:HH:mm:ss}] Pinging {1}...", DateTime.Now, addrs));

                try
                {
                    PingReply reply = sender.Send(addrs, timeout, buffer);
                    if (reply != null && reply.Status == IPStatus.Success)
                    {
                        ++replies;
                    }
                    Console.WriteLine(" {0}", reply != null ? reply.Status.ToString() : "Error");
                }
                catch (Exception e)
                {
                    Console.WriteLine(e);
                }
                ++i;
            }

            Console.WriteLine("{0}/{1} pings were successful", replies, i);
            return 1.0 * replies / i;
        }

        /// <summary>
        /// WiFi WEP/EAP mode used by some tests
        /// </summary>
        public enum WifiEapMode
        {
            MD5Challenge,
            MSV2Challenge
        }

        /// <summary>
        /// An enumeration of WiFi types.
        /// </summary>
        public enum WifiType
        {
            /// <summary>
            /// AdHoc WiFi.
            /// </summary>
            AdHoc,

            /// <summary>
            /// AccessPoint WiFi.
            /// </summary>
            AccessPoint
        }


    }
}
