using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Brimeto.Ssi.Driver.CSharpDrivers.XSeries.Data
{
  /// <summary>
  /// /statusLights
  /// </summary>
  internal class StatusLights
  {
    /// <summary>
    /// ...'-> GET lvTruLite/statusLights: Leveling state
    /// </summary> 
    [JsonProperty("levelingGuideMode")]
    [JsonConverter(typeof(StringEnumConverter))]
    public Status LevelGuideMode { get; set; }

    /// <summary>
    /// <see cref="StatusLightsMode"/>
    /// </summary>
    [JsonProperty("statusLightsMode")]
    [JsonConverter(typeof(StringEnumConverter))]
    public Status StatusLightsMode { get; set; }
  }
}
