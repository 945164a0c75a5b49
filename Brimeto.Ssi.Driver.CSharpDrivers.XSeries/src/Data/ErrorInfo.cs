using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Brimeto.Ssi.Driver.CSharpDrivers.XSeries.Data
{
  /// <summary>
  /// /error
  /// </summary>
  internal class ErrorInfo
  {
    /// <summary>
    /// Description of the error type
    /// </summary>
    [JsonProperty("description")]
    public string Description { get; set; }

    /// <summary>
    /// The error type 
    /// </summary>
    [JsonProperty("type")]
    [JsonConverter(typeof(StringEnumConverter))]
    public ErrorType Type { get; set; }
  }
}
