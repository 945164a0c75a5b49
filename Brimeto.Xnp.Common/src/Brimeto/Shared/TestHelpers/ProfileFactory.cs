/*
 * Builds the XML text of a Windows wireless LAN profile for one network, either from a scanned
 * network entry or from explicit settings. Generate decodes the scanned SSID and derives the
 * ad-hoc flag, then passes everything to GenerateProfile. GenerateProfile appends the profile
 * elements in a fixed order and calls the Map helpers to turn cipher, authentication and ad-hoc
 * choices into the strings the profile schema uses. An unsupported cipher or authentication value
 * makes a mapping helper throw ArgumentException, so no partial profile is returned.
 */
using System;
using System.Security;
using System.Text;
using System.Xml.Serialization;
using static Brimeto.HelpClasses.NativeWifi.Wlan;
using static Brimeto.HelpClasses.NativeWifi.WlanClient;

namespace Brimeto.Shared.TestHelpers
{
    /// <summary>
    /// This class presently lacks vital options like WPA-Enterprise and WPA2-Enterprise, but it should
    /// be good for basic wireless connectivity.
    /// </summary>
    public static class ProfileFactory
    {
        internal static string Generate(WlanAvailableNetwork network, string password)
        {
            // The SSID buffer is decoded as ASCII over only its first SsidLength bytes, so bytes
            // after the name are dropped. A network whose BSS type is Independent is treated as ad
            // hoc, and every other type as infrastructure.
            var ssid = Encoding.ASCII.GetString(network.dot11Ssid.Ssid, 0, (int)network.dot11Ssid.SsidLength);
            return GenerateProfile(ssid, password, network.dot11DefaultCipherAlgorithm, network.dot11DefaultAuthAlgorithm,
                network.dot11BssType == Dot11BssType.Independent);
        }

        public static string GenerateProfile(string networkName, string keyPhrase, Dot11CipherAlgorithm enc, Dot11AuthAlgorithm auth, bool adHoc, bool hidden = false)
        {
            // The key is logged as a fixed mask rather than the real phrase.
            Console.WriteLine("GenerateProfile {0}: key {1}; enc {2}, auth {3}, adhoc {4}, hidden {5}",
                networkName, "****", enc, auth, adHoc, hidden);
            var sb = new StringBuilder();
            sb.AppendLine("<?xml version=\"1.0\"?>");
            sb.AppendLine("<WLANProfile xmlns=\"http://www.microsoft.com/networking/WLAN/profile/v1\">");
            // The name is escaped with SecurityElement.Escape so characters such as & or < in an
            // SSID keep the document well formed. The same escaped text serves as both the profile
            // name and the SSID name.
            sb.AppendLine(string.Format("<name>{0}</name>", SecurityElement.Escape(networkName)));
            sb.AppendLine("<SSIDConfig>");
            sb.AppendLine("<SSID>");
            sb.AppendLine(string.Format("<name>{0}</name>", SecurityElement.Escape(networkName)));
            sb.AppendLine("</SSID>");
            if (hidden) {
                sb.AppendLine("<nonBroadcast>true</nonBroadcast>");
            } else {
                sb.AppendLine("<nonBroadcast>false</nonBroadcast>");
            }
            sb.AppendLine("</SSIDConfig>");
            sb.AppendLine(string.Format("<connectionType>{0}</connectionType>", MapToConnectionType(adHoc)));
            sb.AppendLine(string.Format("<connectionMode>{0}</connectionMode>", MapToConnectionMode(adHoc)));
            sb.AppendLine("<MSM>");
            sb.AppendLine("<security>");
            sb.AppendLine("<authEncryption>");
            sb.AppendLine(string.Format("<authentication>{0}</authentication>", MapToAuthMode(auth)));
            sb.AppendLine(string.Format("<encryption>{0}</encryption>", MapToEncType(enc)));
            sb.AppendLine("<useOneX>false</useOneX>");
            sb.AppendLine("</authEncryption>");

            // A null keyPhrase throws here. An empty one emits no sharedKey block, which suits an
            // open network without encryption. A non-empty key is written in plain text, with
            // protected set to false.
            if (keyPhrase.Length != 0) {
                sb.AppendLine("<sharedKey>");
                sb.AppendLine(string.Format("<keyType>{0}</keyType>", MapToKeyType(enc)));
                sb.AppendLine("<protected>false</protected>");
                sb.AppendLine(string.Format("<keyMaterial>{0}</keyMaterial>", SecurityElement.Escape(keyPhrase)));
                sb.AppendLine("</sharedKey>");
                // Only WEP gets a keyIndex element, and it is fixed at slot 0.
                if (enc == Dot11CipherAlgorithm.Wep) {
                    sb.AppendLine("<keyIndex>0</keyIndex>");
                }
            }

            sb.AppendLine("</security>");
            sb.AppendLine("</MSM>");
            sb.AppendLine("</WLANProfile>");

            return sb.ToString();
        }

        /// <summary>
        /// Ccmp is written as AES. Any cipher not listed falls out of the switch and reaches the
        /// ArgumentException.
        /// </summary>
        private static string MapToEncType(Dot11CipherAlgorithm enc)
        {
            switch (enc)
            {
                case Dot11CipherAlgorithm.Wep:
                    return "WEP";
                case Dot11CipherAlgorithm.Tkip:
                    return "TKIP";
                case Dot11CipherAlgorithm.None:
                    return "none";
                case Dot11CipherAlgorithm.Ccmp:
                    return "AES";
            }
            throw new ArgumentException(string.Format("CipherAlgorithm {0} not supported", enc), "enc");
        }

        /// <summary>
        /// The only values mapped are open and shared-key 802.11 authentication and the three WPA
        /// values, with RsnaPsk becoming WPA2PSK. Anything else throws.
        /// </summary>
        private static string MapToAuthMode(Dot11AuthAlgorithm auth)
        {
            switch (auth)
            {
                case Dot11AuthAlgorithm.Ieee80211Open:
                    return "open";
                case Dot11AuthAlgorithm.Ieee80211SharedKey:
                    return "shared";
                case Dot11AuthAlgorithm.Wpa:
                    return "WPA";
                case Dot11AuthAlgorithm.WpaPsk:
                    return "WPAPSK";
                case Dot11AuthAlgorithm.RsnaPsk:
                    return "WPA2PSK";
            }
            throw new ArgumentException(string.Format("Authentication {0} not supported", auth), "auth");
        }

        /// <summary>
        /// Ad-hoc profiles use manual connection mode and infrastructure profiles use auto.
        /// MapToConnectionType pairs them with IBSS and ESS.
        /// </summary>
        private static string MapToConnectionMode(bool adHoc)
        {
            return !adHoc ? "auto" : "manual";
        }

        private static string MapToConnectionType(bool adHoc)
        {
            return !adHoc ? "ESS" : "IBSS";
        }

        /// <summary>
        /// WEP keys are written as networkKey. Every other cipher gets passPhrase, including None
        /// when a key is supplied anyway.
        /// </summary>
        private static string MapToKeyType(Dot11CipherAlgorithm algorithm)
        {
            return (algorithm == Dot11CipherAlgorithm.Wep) ? "networkKey" : "passPhrase";
        }

        /// <summary>
        /// Writes each byte as two lowercase hex digits and stops at the first zero byte, so {0x0a,
        /// 0xff, 0x00, 0x11} gives "0aff".
        /// </summary>
        private static string GetHexString(byte[] ba)
        {
            var hex = new StringBuilder(ba.Length * 2);
            foreach (byte b in ba)
            {
                // Handle NULL terminators.
                if (b == 0x00)
                {
                    break;
                }
                hex.AppendFormat("{0:x2}", b);
            }
            return hex.ToString();
        }
    }
}
