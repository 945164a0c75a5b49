using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Brimeto.Ssi.Driver.CSharpDrivers.XSeries.Data
{
  /// <summary>
  /// Individual scan mode. Holds json response from '../scanmodes'
  /// </summary>
  internal class ScanModeInfo
  {
    /// <summary>
    /// Scan mode, sent as the enum name.
    /// </summary>
    [JsonConverter(typeof(StringEnumConverter))]
    [JsonProperty("scanMode")]
    public ScanMode ScanMode { get; set; }
  }
}
