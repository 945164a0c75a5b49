using Newtonsoft.Json;

namespace Brimeto.Ssi.Driver.CSharpDrivers.XSeries.Data
{
  /// <summary>
  /// Holds JSON body response from the '../storage' POST
  /// </summary>
  internal class StorageRequestInfo
  {
    /// <summary>
    /// <see cref="StorageRequestType"/>
    /// </summary>
    [JsonProperty("storageRequest")]
    public StorageRequest StorageRequest { get; set; }

    /// <summary>
    /// Current task id
    /// </summary>
    [JsonProperty("id")]
    public int Id { get; set; }

    /// <summary>
    /// Possible states
    /// </summary>
    [JsonProperty("state")]
    public string State { get; set; }

    /// <summary>
    /// Possible types
    /// </summary>
    [JsonProperty("type")]
    public string Type { get; set; }
  }
}
