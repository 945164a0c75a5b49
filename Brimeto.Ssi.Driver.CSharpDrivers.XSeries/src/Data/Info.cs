using Newtonsoft.Json;

namespace Brimeto.Ssi.Driver.CSharpDrivers.XSeries.Data
{
/// <summary>
  /// Separate class in case there may be more info
  /// </summary>
  internal class Info
  {
    /// <summary>
    /// Identifier of the project or scan.
    /// </summary>
    [JsonProperty("id")]
    public int Id { get; set; }
  }
}
