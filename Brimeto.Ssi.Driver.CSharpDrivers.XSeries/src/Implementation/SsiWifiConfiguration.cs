/*
 * Translates between the driver's WiFi parameter objects and the flat values the instrument
 * exchanges through GetWifiInfo and SetWifiInfo. Channels map to a number plus a band, encryption
 * to a security mode and country codes to a region string. The constructor probes the firmware
 * once, and on older firmware the band-only channel choices and the Restrictions parameter are
 * left out. Per-channel restrictions are read from the instrument into the shared _restrictions
 * cache, which the channel lists reuse and which SetWifiSettings clears after changing the region.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Ssi.DriverCommon.Interfaces.WifiConfiguration;
using Brimeto.Ssi.Interfaces.WifiConfiguration;

namespace Brimeto.Ssi.Driver.CSharpDrivers.XSeries.Implementation
{
   
    internal class SsiWifiConfiguration : SsiWifiConfigurationBase
    {
        private readonly XSeriesSensorImpl _sensor;

        /// <summary>
        /// Null means ChannelRestrictions must fetch the list from the instrument again. An empty
        /// list also counts as cached and is not fetched again.
        /// </summary>
        private IEnumerable<ChannelRestriction> _restrictions;
        /// <summary>
        /// True when the instrument fails the interface-restriction check; it is set once at
        /// construction.
        /// </summary>
        private readonly bool _oldFirmware;

        public SsiWifiConfiguration(XSeriesSensorImpl sensor)
        {
            _sensor = sensor;
            _oldFirmware = !_sensor.Instrument.CheckWifiInterfaceRestriction();
            // Filling the cache here means that constructing this object already queries the
            // instrument.
            _restrictions = ChannelRestrictions();
        }

        /// <summary>
        /// Channel is always offered, and Restrictions only on firmware that passed the check.
        /// </summary>
        public override IEnumerable<WifiParameterType> ListSupportedWifiParameterTypes()
        {
            yield return WifiParameterType.Channel;
            if(!_oldFirmware)
              yield return WifiParameterType.Restrictions;
        }

        public override IWifiParameter CreateWifiParameter(WifiParameterType parameterType)
        {
            // Any type not yielded by ListSupportedWifiParameterTypes is rejected here, before the
            // per-type branches are reached.
            if (!ListSupportedWifiParameterTypes().Contains(parameterType))
                throw new NotSupportedException($"Wifi parameter type {parameterType} is not supported.");

            // A new channel parameter defaults to channel_1 and carries the current restriction
            // list.
            if (parameterType == WifiParameterType.Channel)
                return new WifiParameterChannel(ListSupportedChannels(), Channel.channel_1, ChannelRestrictions());
            if (parameterType == WifiParameterType.Encryption)
                return new WifiParameterEncryption(ListSupportedEncryptionTypes(), EncryptionType.none, string.Empty);
            // Defaults to the first listed region, CountryCode.none, with indoor-only and both DFS
            // flags off.
            if (parameterType == WifiParameterType.Restrictions)
                return new WifiParameterRestrictions(ListSupportedRegions(), ListSupportedRegions().FirstOrDefault(), false, false, false);
            if (parameterType == WifiParameterType.SSID)
                return new WifiParameterSSID(string.Empty);

            throw new NotSupportedException($"Wifi parameter type {parameterType} is not supported.");
        }

        private static IEnumerable<EncryptionType> ListSupportedEncryptionTypes()
        {
            yield return EncryptionType.none;
            yield return EncryptionType.wpa2_PSK;
        }

        /// <summary>
        /// This is an iterator, so the list and the restriction lookup are worked out again each
        /// time it is enumerated.
        /// </summary>
        private IEnumerable<Channel> ListSupportedChannels()
        {
            // Channel.all means no fixed channel on either band; the two band-only entries follow
            // it only on newer firmware.
            yield return Channel.all;
            if (!_oldFirmware)
            {
                yield return Channel.ssi_2_4_GHz;
                yield return Channel.ssi_5_GHz;
            }

            var supportedChannels = ChannelRestrictions().ToList();
            // The fixed list of 2.4 GHz channels 1 to 11 and 5 GHz channels 36 to 48 and 149 to
            // 165 is used when the instrument lacks channel-list support or reports no
            // restrictions. Otherwise only the channels in the restriction list are offered, in
            // the instrument's order.
            if(!_sensor.Instrument.Capabilities.IsWifiChannelListSupported || supportedChannels.Count == 0)
            {
                yield return Channel.channel_1;
                yield return Channel.channel_2;
                yield return Channel.channel_3;
                yield return Channel.channel_4;
                yield return Channel.channel_5;
                yield return Channel.channel_6;
                yield return Channel.channel_7;
                yield return Channel.channel_8;
                yield return Channel.channel_9;
                yield return Channel.channel_10;
                yield return Channel.channel_11;

                yield return Channel.channel_36;
                yield return Channel.channel_40;
                yield return Channel.channel_44;
                yield return Channel.channel_48;
                yield return Channel.channel_149;
                yield return Channel.channel_153;
                yield return Channel.channel_157;
                yield return Channel.channel_161;
                yield return Channel.channel_165;
            }
            else
            {
                foreach (var channel in supportedChannels)
                {
                    yield return channel.Channel;
                }
            }
        }
        public override void SetWifiSettings(WifiSettings settings)
        {
            // A null settings object is rejected before the instrument is touched.
            if (settings == null)
                throw new ArgumentNullException();

            // This flag is set only when the region actually changes, so edits to other settings
            // keep the cached restrictions.
            var resetRestrictions = false;
            

            _sensor.CheckConnection();
            // Starting from the instrument's current values means any setting that no parameter
            // names is written back unchanged.
            _sensor.Instrument.GetWifiInfo(out var ssid, out var channel, out var currentChannel, out var key, out var securityMode, out var regionCode, out var wifiBand, out var indoorOnly,out var useDfs60S, out var useDfs600S);

            // Parameters are applied in order, so a later parameter of the same type overrides an
            // earlier one. A parameter whose Type does not match the interface it implements is
            // ignored.
            foreach (var parameter in settings.Parameters)
            {
                var wifiParameter = parameter as IWifiParameterChannel;
                // Choosing a channel also replaces the band, as MapChannel derives it.
                if (parameter.Type == WifiParameterType.Channel && wifiParameter != null)
                    channel = MapChannel(wifiParameter.Channel, out wifiBand);

                var parameterEncription = parameter as IWifiParameterEncryption;
                if (parameter.Type == WifiParameterType.Encryption && parameterEncription != null)
                {
                    securityMode = MapEncryption(parameterEncription.Encryption);
                    key = parameterEncription.Key;
                }

                var parameterSSID = parameter as IWifiParameterSSID;
                if (parameter.Type == WifiParameterType.SSID && parameterSSID != null)
                {
                    ssid = parameterSSID.SSID;
                }

                var parameterRestrictions = parameter as IWifiParameterRestrictions;
                if (parameter.Type == WifiParameterType.Restrictions && parameterRestrictions != null)
                {
                    indoorOnly = parameterRestrictions.IndoorOnly;
                    useDfs60S = parameterRestrictions.UseDFS60s;
                    useDfs600S = parameterRestrictions.UseDFS600s;
                    // The ordinal comparison is made against the region string in the instrument's
                    // format, where CountryCode.none becomes an empty string.
                    var newRegionCode = MapRegion(parameterRestrictions.CountryCode);
                    if (!string.Equals(newRegionCode, regionCode, StringComparison.Ordinal))
                    {
                        regionCode = newRegionCode;
                        resetRestrictions = true;
                    }
                }
            }

            // If this write throws, the exception propagates and the cache is kept. The cache is
            // cleared only after a successful write, so the next ChannelRestrictions call reads
            // the list for the new region.
            _sensor.Instrument.SetWifiInfo(ssid, channel, key, securityMode, regionCode, wifiBand, indoorOnly,useDfs60S,useDfs600S);
            if(resetRestrictions)
                _restrictions = null;
        }
        /// <summary>
        /// Any encryption type other than none and wpa2_PSK throws ArgumentOutOfRangeException.
        /// </summary>
        private Data.SecurityMode MapEncryption(EncryptionType encryption)
        {
            switch (encryption)
            {
                case EncryptionType.none:
                    return Data.SecurityMode.open;
                case EncryptionType.wpa2_PSK:
                    return Data.SecurityMode.wpa2_psk;
                default:
                    throw new ArgumentOutOfRangeException(nameof(encryption), encryption, null);
            }
        }

        /// <summary>
        /// Returns the numeric channel, with 0 meaning no fixed channel, and sets the band through
        /// the out parameter.
        /// </summary>
        private int MapChannel(Channel channel, out Data.WifiBand wifiBand)
        {
            var ch = 0;
            // Channel values the switch does not list keep these defaults: channel 0 on both
            // bands.
            wifiBand = Data.WifiBand.both;
            switch (channel)
            {
                case Channel.all:
                    ch = 0;
                    wifiBand = Data.WifiBand.both;
                    break;
                case Channel.ssi_2_4_GHz:
                    ch = 0;
                    wifiBand = Data.WifiBand.only_2_4_GHz;
                    break;
                case Channel.ssi_5_GHz:
                    ch= 0;
                    wifiBand = Data.WifiBand.only_5_GHz;
                    break;
                case Channel.channel_1:
                    ch = 1;
                    break;
                case Channel.channel_2:
                    ch = 2;
                    break;
                case Channel.channel_3:
                    ch = 3;
                    break;
                case Channel.channel_4:
                    ch = 4;
                    break;
                case Channel.channel_5:
                    ch = 5;
                    break;
                case Channel.channel_6:
                    ch = 6;
                    break;
                case Channel.channel_7:
                    ch = 7;
                    break;
                case Channel.channel_8:
                    ch = 8;
                    break;
                case Channel.channel_9:
                    ch= 9;
                    break;
                case Channel.channel_10:
                    ch = 10;
                    break;
                case Channel.channel_11:
                    ch = 11;
                    break;
                case Channel.channel_36:
                    ch = 36;
                    break;
                case Channel.channel_40:
                    ch = 40;
                    break;
                case Channel.channel_44:
                    ch = 44;
                    break;
                case Channel.channel_48:
                    ch = 48;
                    break;
                case Channel.channel_52:
                    ch = 52;
                    break;
                case Channel.channel_56:
                    ch = 56;
                    break;
                case Channel.channel_60:
                    ch = 60;
                    break;
                case Channel.channel_64:
                    ch = 64;
                    break;
                case Channel.channel_100:
                    ch = 100;
                    break;
                case Channel.channel_104:
                    ch = 104;
                    break;
                case Channel.channel_108:
                    ch = 108;
                    break;
                case Channel.channel_112:
                    ch = 112;
                    break;
                case Channel.channel_116:
                    ch = 116;
                    break;
                case Channel.channel_120:
                    ch = 120;
                    break;
                case Channel.channel_124:
                    ch = 124;
                    break;
                case Channel.channel_128:
                    ch = 128;
                    break;
                case Channel.channel_132:
                    ch = 132;
                    break;
                case Channel.channel_136:
                    ch = 136;
                    break;
                case Channel.channel_140:
                    ch = 140;
                    break;
                case Channel.channel_149:
                    ch = 149;
                    break;
                case Channel.channel_153:
                    ch = 153;
                    break;
                case Channel.channel_157:
                    ch = 157;
                    break;
                case Channel.channel_161:
                    ch = 161;
                    break;
                case Channel.channel_165:
                    ch = 165;
                    break;
            }

            // A numbered channel takes its band from its number: 1 to 11 is 2.4 GHz and anything
            // above 12 is 5 GHz, so channel_36 gives 36 with only_5_GHz. Channel 0 keeps the band
            // chosen in the switch.
            if (ch > 0 && ch < 12)
            {
                wifiBand = Data.WifiBand.only_2_4_GHz;
            } else if (ch > 12 )
            {
                wifiBand = Data.WifiBand.only_5_GHz;
            }
                
            return ch;
        }

        public override WifiSettings GetWifiSettings()
        {
            // The instrument read inside GetParameters happens only when the returned sequence is
            // enumerated, since that method is an iterator.
            _sensor.CheckConnection();

            return new WifiSettings(GetParameters());
        }

        private IEnumerable<IWifiParameter> GetParameters()
        {
            _sensor.Instrument.GetWifiInfo( out var ssid, out var channel, out var currentChannel,
                out var key, out var securityMode, out var regionCode, out var wifiBand, out var indoorOnly,out var useDfs60S,out var useDfs600S);

            // The stored number and band are turned back into a Channel, so 0 with only_5_GHz
            // becomes ssi_5_GHz.
            yield return new WifiParameterChannel(ListSupportedChannels(), MapChannelNumber(channel, wifiBand), ChannelRestrictions());
            yield return new WifiParameterEncryption(ListSupportedEncryptionTypes(),
                MapSecurityMode(securityMode), key);
            yield return new WifiParameterSSID(ssid);
            // Restrictions are reported only on newer firmware, matching
            // ListSupportedWifiParameterTypes.
            if(!_oldFirmware)
                yield return new WifiParameterRestrictions(ListSupportedRegions(),MapRegion(regionCode),indoorOnly,useDfs60S,useDfs600S);
        }

        private IEnumerable<CountryCode> ListSupportedRegions()
        {
            // none comes first, which makes it the default that FirstOrDefault picks in
            // CreateWifiParameter.
            yield return CountryCode.none;
            yield return CountryCode.AE;
            yield return CountryCode.AT;
            yield return CountryCode.AU;
            yield return CountryCode.BE;
            yield return CountryCode.BG;
            yield return CountryCode.BR;
            yield return CountryCode.CA;
            yield return CountryCode.CH;
            yield return CountryCode.CN;
            yield return CountryCode.CY;
            yield return CountryCode.CZ;
            yield return CountryCode.DE;
            yield return CountryCode.DK;
            yield return CountryCode.EE;
            yield return CountryCode.ES;
            yield return CountryCode.FI;
            yield return CountryCode.FR;
            yield return CountryCode.GB;
            yield return CountryCode.GR;
            yield return CountryCode.HR;
            yield return CountryCode.HU;
            yield return CountryCode.IE;
            yield return CountryCode.IN;
            yield return CountryCode.IT;
            yield return CountryCode.JP;
            yield return CountryCode.KR;
            yield return CountryCode.LT;
            yield return CountryCode.LU;
            yield return CountryCode.LV;
            yield return CountryCode.MT;
            yield return CountryCode.MX;
            yield return CountryCode.NL;
            yield return CountryCode.NO;
            yield return CountryCode.NZ;
            yield return CountryCode.PL;
            yield return CountryCode.PT;
            yield return CountryCode.QA;
            yield return CountryCode.RO;
            yield return CountryCode.RU;
            yield return CountryCode.SA;
            yield return CountryCode.SE;
            yield return CountryCode.SI;
            yield return CountryCode.SK;
            yield return CountryCode.US;
            yield return CountryCode.ZA;
        }

        private CountryCode MapRegion(string countryCode)
        {
            // Null or empty input maps to none. Other codes are upper-cased before parsing, so
            // "de" becomes DE, and a code that matches no enum name makes Enum.Parse throw
            // ArgumentException.
            if (string.IsNullOrEmpty(countryCode))
                return CountryCode.none;
            return (CountryCode)Enum.Parse(typeof(CountryCode), countryCode.ToUpper());
        }

        private string MapRegion(CountryCode countryCode)
        {
            // This is the reverse of the string overload: none becomes an empty string and any
            // other value becomes its enum name, such as "US".
            if (countryCode != CountryCode.none)
                return countryCode.ToString();
            return "";
        }

        private Channel MapChannelNumber(int channel, Data.WifiBand wifiBand)
        {
            // 0 is the instrument's value for no fixed channel. The band then picks all,
            // ssi_2_4_GHz or ssi_5_GHz, and any other band falls back to all.
            if(channel == 0)
            {
                switch (wifiBand)
                {
                    case Data.WifiBand.both: return Channel.all;
                    case Data.WifiBand.only_2_4_GHz: return Channel.ssi_2_4_GHz;
                    case Data.WifiBand.only_5_GHz: return Channel.ssi_5_GHz;
                    default:
                        return Channel.all;
                }

            }
            try
            {
                // Any other number becomes the Channel with that underlying value.
                return (Channel)channel;

            }
            catch (Exception)
            {
                // ignored
                return Channel.channel_1;
            }
        }

        /// <summary>
        /// Unlike MapEncryption, this method does not throw on an unknown mode and reports it as
        /// none.
        /// </summary>
        private EncryptionType MapSecurityMode(Data.SecurityMode securityMode)
        {
            switch (securityMode)
            {
                case Data.SecurityMode.open:
                    return EncryptionType.none;
                case Data.SecurityMode.wpa2_psk:
                    return EncryptionType.wpa2_PSK;
                default:
                    return EncryptionType.none;
            }
        }

        private IEnumerable<ChannelRestriction> ChannelRestrictions()
        {
            // The cache is returned while set; only SetWifiSettings clears it, when the region
            // changes.
            if (_restrictions != null)
                return _restrictions;

            // A null result from the instrument is treated as a list with no restrictions.
            var wifiRestrictions = _sensor.Instrument.GetWifiRestrictions() ?? new List<Data.WifiRestriction>();
            // Each entry is mapped with the band set to both, so an entry for channel 0 becomes
            // Channel.all. A DFS flag is set only when DFS is required and the time is exactly 60
            // or 600: DfsTime 600 sets only Dfs600Required, and any other time leaves both flags
            // false. ToList fixes the result, so later reads do not run the mapping again.
            _restrictions = wifiRestrictions?.Select(wifiRestrictionInfo => new ChannelRestriction()
            {
                Channel = MapChannelNumber(wifiRestrictionInfo.Channel, Data.WifiBand.both),
                Dfs60Required = wifiRestrictionInfo.DfsRequired && wifiRestrictionInfo.DfsTime == 60,
                Dfs600Required = wifiRestrictionInfo.DfsRequired && wifiRestrictionInfo.DfsTime == 600,
                IndoorOnly = wifiRestrictionInfo.IndoorOnly,
                Frequency = wifiRestrictionInfo.Frequency
            }).ToList();
            return _restrictions;
        }
    }
}
