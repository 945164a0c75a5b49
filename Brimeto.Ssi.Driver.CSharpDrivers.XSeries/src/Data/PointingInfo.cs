using Newtonsoft.Json;

namespace Brimeto.Ssi.Driver.CSharpDrivers.XSeries.Data
{
  /// <summary>
  /// Holds a specific direction
  /// </summary>
  internal class PointingInfo
  {
    /// <summary>
    /// Horizontal angle, in gon, where clockwise rotation about the z-axis corresponds to 0-400 gon.
    /// </summary>
    [JsonProperty("HA")]
    public double HA { get; set; }

    /// <summary>
    /// Vertical angle, in gon, from the zenith
    /// </summary>
    [JsonProperty("VA")]
    public double VA { get; set; }

    /// <summary>
    /// Powered on/off laser display (not used by hardware service)
    /// </summary>
    [JsonProperty("laserEnabled")]
    public bool LaserEnabled { get; set; }
  }
}
