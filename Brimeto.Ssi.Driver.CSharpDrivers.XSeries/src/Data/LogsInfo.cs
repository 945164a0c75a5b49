/*
 * Deserializes the log listing: a count and up to three log names keyed "0", "1" and "2"; further
 * entries are not mapped.
 */
using Newtonsoft.Json;

namespace Brimeto.Ssi.Driver.CSharpDrivers.XSeries.Data
{
  /// <summary>
  /// GET Logs
  /// </summary>
  internal class LogsInfo
  {
    [JsonProperty("nbLogs")]
    public int Count { get; set; }

    [JsonProperty("0")]
    public string Log0Name { get; set; }

    [JsonProperty("1")]
    public string Log1Name { get; set; }

    [JsonProperty("2")]
    public string Log2Name { get; set; }
  }
}
