using Newtonsoft.Json;

namespace Brimeto.Ssi.Driver.CSharpDrivers.XSeries.Data
{
  /// <summary>
  /// Each object in the '../laser-pointer/measurements' GET response; angles in radians, distance
  /// in metres.
  /// </summary>
  internal class MeasurementInfo
  {
    [JsonProperty("id")]
    public int Id { get; set; }

    [JsonProperty("HA")]
    public double HA { get; set; }

    [JsonProperty("VA")]
    public double VA { get; set; }

    [JsonProperty("distance")]
    public double Distance { get; set; }
  }
}
