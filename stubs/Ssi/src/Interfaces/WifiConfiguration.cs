// Stand-in for the maker's SSI SDK (Brimeto.Ssi.Interfaces.WifiConfiguration): the Wi-Fi settings of an instrument.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Ssi.Interfaces.WifiConfiguration
{
    public enum WifiParameterType
    {
        Channel,
        Encryption,
        SSID,
        Restrictions,
    }

    /// <summary>A Wi-Fi channel; the numbered channels carry their number.</summary>
    public enum Channel
    {
        all = 0,
        channel_1 = 1, channel_2 = 2, channel_3 = 3, channel_4 = 4, channel_5 = 5, channel_6 = 6,
        channel_7 = 7, channel_8 = 8, channel_9 = 9, channel_10 = 10, channel_11 = 11,
        channel_36 = 36, channel_40 = 40, channel_44 = 44, channel_48 = 48, channel_52 = 52, channel_56 = 56,
        channel_60 = 60, channel_64 = 64, channel_100 = 100, channel_104 = 104, channel_108 = 108,
        channel_112 = 112, channel_116 = 116, channel_120 = 120, channel_124 = 124, channel_128 = 128,
        channel_132 = 132, channel_136 = 136, channel_140 = 140, channel_149 = 149, channel_153 = 153,
        channel_157 = 157, channel_161 = 161, channel_165 = 165,
        ssi_2_4_GHz = 2400,
        ssi_5_GHz = 5000,
    }

    public enum EncryptionType
    {
        none,
        wpa2_PSK,
    }

    public enum CountryCode
    {
        none,
        AE, AT, AU, BE, BG, BR, CA, CH, CN, CY, CZ, DE, DK, EE, ES, FI, FR, GB, GR, HR, HU, IE, IN, IT, JP, KR,
        LT, LU, LV, MT, MX, NL, NO, NZ, PL, PT, QA, RO, RU, SA, SE, SI, SK, US, ZA,
    }

    /// <summary>What a region allows on one channel.</summary>
    public class ChannelRestriction
    {
        public Channel Channel { get; set; }

        public bool Dfs60Required { get; set; }

        public bool Dfs600Required { get; set; }

        public bool IndoorOnly { get; set; }

        public int Frequency { get; set; }
    }

    public interface IWifiParameter
    {
        WifiParameterType Type { get; }
    }

    public interface IWifiParameterChannel : IWifiParameter
    {
        IEnumerable<Channel> SupportedChannels { get; }

        IEnumerable<ChannelRestriction> Restrictions { get; }

        Channel Channel { get; set; }
    }

    public interface IWifiParameterEncryption : IWifiParameter
    {
        IEnumerable<EncryptionType> SupportedEncryptions { get; }

        EncryptionType Encryption { get; set; }

        string Key { get; set; }
    }

    public interface IWifiParameterSSID : IWifiParameter
    {
        string SSID { get; set; }
    }

    public interface IWifiParameterRestrictions : IWifiParameter
    {
        IEnumerable<CountryCode> SupportedCountryCodes { get; }

        CountryCode CountryCode { get; set; }

        bool IndoorOnly { get; set; }

        bool UseDFS60s { get; set; }

        bool UseDFS600s { get; set; }
    }

    /// <summary>A set of Wi-Fi parameters.</summary>
    public class WifiSettings
    {
        public WifiSettings(params IWifiParameter[] parameters)
            : this((IEnumerable<IWifiParameter>)parameters)
        {
        }

        public WifiSettings(IEnumerable<IWifiParameter> parameters)
        {
            Parameters = (parameters ?? Enumerable.Empty<IWifiParameter>()).ToList();
        }

        public IEnumerable<IWifiParameter> Parameters { get; }
    }

    public interface ISsiWifiConfiguration : ISsiInterface
    {
        IEnumerable<WifiParameterType> ListSupportedWifiParameterTypes();

        bool IsSupported(WifiParameterType parameterType);

        IWifiParameter CreateWifiParameter(WifiParameterType parameterType);

        WifiSettings GetWifiSettings();

        void SetWifiSettings(WifiSettings settings);
    }
}
