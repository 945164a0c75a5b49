using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Brimeto.Ssi.Driver.CSharpDrivers.XSeries.Data
{
  /// <summary>
  /// Class to hold POST request parameters
  /// </summary>
  internal class StorageRequest
  {
    /// <summary>
    /// <see cref="StorageRequestType"/>
    /// </summary>
    [JsonConverter(typeof(StringEnumConverter))]
    [JsonProperty("requestType")]
    public StorageRequestType RequestType { get; set; }
  }
}
