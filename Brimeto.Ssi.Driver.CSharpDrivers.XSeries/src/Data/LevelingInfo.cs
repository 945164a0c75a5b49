/*
 * Deserializes the leveling reading: trunnion and sighting values as doubles, plus leveling and
 * compensator states read from their enum names.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Brimeto.Ssi.Driver.CSharpDrivers.XSeries.Data
{
  /// <summary>
  /// Holds information returned by the '../leveling' endpoint
  /// </summary>
  internal class LevelingInfo
  {
    [JsonProperty("trunnion")]
    public double Trunnion { get; set; }

    [JsonProperty("sighting")]
    public double Sighting { get; set; }

    [JsonProperty("levelingStatus")]
    [JsonConverter(typeof(StringEnumConverter))]
    public LevelingStatus LevelingStatus { get; set; }

    /// <summary>
    /// The compensator state reuses the general Status enum rather than LevelingStatus.
    /// </summary>
    [JsonProperty("compensatorStatus")]
    [JsonConverter(typeof(StringEnumConverter))]
    public Status CompensatorStatus { get; set; }
  }
}
