using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Brimeto.Ssi.Driver.CSharpDrivers.XSeries.Data
{
  /// <summary>
  /// /wifi: the access point of the instrument
  /// </summary>
  internal class WifiInfo
  {
    [JsonProperty("ssid")]
    public string SSID { get; set; }

    /// <summary>
    /// Configured channel; 0 lets the instrument choose within the band.
    /// </summary>
    [JsonProperty("channel")]
    public int Channel { get; set; }

    [JsonProperty("currentChannel")]
    public int CurrentChannel { get; set; }

    [JsonProperty("key")]
    public string Key { get; set; }

    [JsonProperty("securityMode")]
    [JsonConverter(typeof(StringEnumConverter))]
    public SecurityMode SecurityMode { get; set; }

    [JsonProperty("regionCode")]
    public string RegionCode { get; set; }

    /// <summary>
    /// Older firmware sends no band.
    /// </summary>
    [JsonProperty("wifiBand")]
    [JsonConverter(typeof(StringEnumConverter))]
    public WifiBand? WifiBand { get; set; }

    [JsonProperty("indoorOnly")]
    public bool IndoorOnly { get; set; }

    [JsonProperty("useDFS60s")]
    public bool UseDFS60s { get; set; }
  }

  /// <summary>
  /// /wifi/channels: the channels allowed in the region
  /// </summary>
  internal class WifiRestrictionInfo
  {
    [JsonProperty("channelList")]
    public WifiRestriction[] ChannelList { get; set; }
  }

  internal class WifiRestriction
  {
    [JsonProperty("channel")]
    public int Channel { get; set; }

    [JsonProperty("frequency")]
    public int Frequency { get; set; }

    [JsonProperty("dfsRequired")]
    public bool DfsRequired { get; set; }

    /// <summary>
    /// Seconds of DFS check, 60 or 600.
    /// </summary>
    [JsonProperty("dfsTime")]
    public int DfsTime { get; set; }

    [JsonProperty("indoorOnly")]
    public bool IndoorOnly { get; set; }
  }
}
