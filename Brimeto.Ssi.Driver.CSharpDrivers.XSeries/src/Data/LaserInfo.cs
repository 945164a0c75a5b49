/*
 * Deserializes a single flag telling whether the laser is on.
 */
using Newtonsoft.Json;

namespace Brimeto.Ssi.Driver.CSharpDrivers.XSeries.Data
{
  internal class LaserInfo
  {
    [JsonProperty("laserEnabled")]
    public bool LaserEnabled { get; set; }
  }
}
