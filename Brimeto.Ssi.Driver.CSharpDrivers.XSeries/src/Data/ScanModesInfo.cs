/*
 * Deserializes one entry of the full scan mode list: the mode read from its enum name, its point
 * count and scan time as 64-bit numbers, and a point spacing.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Brimeto.Ssi.Driver.CSharpDrivers.XSeries.Data
{
  /// <summary>
  /// Full scan mode listed
  /// </summary>
  internal class ScanModesInfo
  {
    [JsonProperty("nbPoints")]
    public long NbPoints { get; set; }

    [JsonProperty("scanMode")]
    [JsonConverter(typeof(StringEnumConverter))]
    public ScanMode ScanMode { get; set; }

    [JsonProperty("scanTime")]
    public long ScanTime { get; set; }

    [JsonProperty("spacing")]
    public double Spacing { get; set; }
  }
}
